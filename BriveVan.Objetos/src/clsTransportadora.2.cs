using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa uma Transportadora no Sistema
    /// </summary>

    public class clsTransportadora : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// ID da Transportadora
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Retorna o código da Transportadora
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta a Razão Social (ou o Nome) da Transportadora
        /// </summary>
        public string Razao_Social { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o Nome Fantasia (ou o apelido da Pessoa) da Transportadora
        /// </summary>
        public string Fantasia { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta a Data do Cadastamento
        /// </summary>
        public DateTime Data_Cadastramento { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Retorna ou seta se a Transportadora É Pessoa Jurídica
        /// </summary>
        public bool Pessoa_Juridica { get; set; } = false;

        /// <summary>
        /// Retorna ou seta o CPF ou CNPJ da Transportadora
        /// </summary>
        public string CPF_CNPJ { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta a IE ou RG da Transportadora
        /// </summary>
        public string IE_RG { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta a IM da Transportadora
        /// </summary>
        public string IM { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o endereço da Transportadora
        /// </summary>
        public string Endereco { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o número da residência da Transportadora
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o complemento do endereço da Transportadora
        /// </summary>
        public string Complemento { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o CEP da Transportadora
        /// </summary>
        public string Cep { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o Bairro da Transportadora
        /// </summary>
        public string Bairro { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta a Cidade da Transportadora
        /// </summary>
        public string Cidade { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o Estado da Transportadora
        /// </summary>
        public string Estado { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o País da Transportadora
        /// </summary>
        public string Pais { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o Telefone da Transportadora
        /// </summary>
        public string Telefone { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o Fax da Transportadora
        /// </summary>
        public string Fax { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o Site da Transportadora
        /// </summary>
        public string Site { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta a Email da Transportadora
        /// </summary>
        public string Email { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta o percentual de Frete
        /// </summary>
        public decimal Frete_Perc { get; set; } = 0m;

        /// <summary>
        /// Retorna ou seta a Observações da Transportadora
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta a Email NFe da Transportadora
        /// </summary>
        public string Email_Nfe { get; set; } = string.Empty;

        /// <summary>
        /// Retorna ou seta a Placa da Transportadora
        /// </summary>
        public string Placa { get; set; } = string.Empty; 
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="objSessao">Sessão do Framework Atmos</param>
        public clsTransportadora(clsSessao objSessao)
            : base(objSessao)
        { }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="objSessao">Sessão do Framework Atmos</param>
        /// <param name="sString_Conexao">String de conexão com o Banco de dados</param>
        public clsTransportadora(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="objSessao">Sessão do Framework Atmos</param>
        /// <param name="objConexao">Conexão com o Banco de dados</param>
        public clsTransportadora(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { } 
        #endregion

        #region Métodos

        /// <summary>
        /// Salvar o registro no Banco de dados
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;
            // A blank ID chooses insert and a filled ID chooses update, so the same method covers
            // both cases.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored_Procedure = new Stored_Procedure("sp_clsTransportadora_Salvar_Inserir");
                // On insert the procedure returns the new four-character key through @chave.
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 4);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsTransportadora_Salvar_Atualizar");
                // On update the existing key identifies the row; no return value is read
                // afterwards.
                objStored_Procedure.Adicionar_Parametro("@carr_pkey", SqlDbType.Char, ID, false);
            }
            // Text fields are trimmed before saving, and the CPF/CNPJ is also upper-cased, so
            // stored values have no surrounding blanks.
            objStored_Procedure.Adicionar_Parametro("@carr_desc", SqlDbType.VarChar, Razao_Social.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_alia", SqlDbType.VarChar, Fantasia.Trim(), false);
            // The flag is sent as 0 or 1 in a TinyInt column; loading converts it back to bool.
            objStored_Procedure.Adicionar_Parametro("@carr_is___ente", SqlDbType.TinyInt, Convert.ToInt16(Pessoa_Juridica), false);
            objStored_Procedure.Adicionar_Parametro("@carr_docu_01", SqlDbType.VarChar, CPF_CNPJ.Trim().ToUpper(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_docu_02", SqlDbType.VarChar, IE_RG.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_docu_03", SqlDbType.VarChar, IM.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_adrr", SqlDbType.VarChar, Endereco.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_numb", SqlDbType.VarChar, Numero.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_comp", SqlDbType.VarChar, Complemento.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_zip", SqlDbType.VarChar, Cep.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_neib", SqlDbType.VarChar, Bairro.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_city", SqlDbType.VarChar, Cidade.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_stat", SqlDbType.VarChar, Estado.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_coun", SqlDbType.VarChar, Pais.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_phon", SqlDbType.VarChar, Telefone.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_fax", SqlDbType.VarChar, Fax.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_inet_addr", SqlDbType.VarChar, Site.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_inet_mail", SqlDbType.VarChar, Email.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_memo", SqlDbType.VarChar, Observacoes.Trim(), false);
            objStored_Procedure.Adicionar_Parametro("@carr_nfe_mail", SqlDbType.VarChar, Email_Nfe.Trim(), false);
            // Frete_Perc is sent as given, with no range check; its default is 0.
            objStored_Procedure.Adicionar_Parametro("@carr_buyo_frete_perc", SqlDbType.Decimal, Frete_Perc, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // The ID is filled from the return value only for a new record, and only after the
            // procedure succeeds; Placa and Codigo are not written by this method.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega as informações do registro aberto
        /// </summary>
        /// <returns>True se a carga fui realizada com sucesso</returns>
        public bool Carregar()
        {

            // Trim would throw on a null ID; the property starts as an empty string, so this only
            // happens when null is assigned.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_clsTransportadora_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // With no matching row the object keeps its current values and false is returned.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool retorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return retorno;
        }

        /// <summary>
        /// Carrega os campos desta classe a partir do resultado de uma pesquisa realizada na Procedure
        /// </summary>
        /// <param name="dsQry">DataSet da pesquisa</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Loaded values are trimmed because the columns may return padded text; ID is the
            // exception and keeps its padding.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["carr_pkey"].ToString();
            Razao_Social = dsQry.Tables[0].Rows[0]["carr_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[0].Rows[0]["carr_alia"].ToString().Trim();
            Codigo = dsQry.Tables[0].Rows[0]["carr_code"].ToString().Trim();
            // A missing or NULL registration date becomes DateTime.MinValue, the same "not set"
            // value as the property default.
            if (dsQry.Tables[0].Rows[0]["carr_regi_date"] != null && !dsQry.Tables[0].Rows[0]["carr_regi_date"].Equals(DBNull.Value)) Data_Cadastramento = (DateTime)dsQry.Tables[0].Rows[0]["carr_regi_date"];
            else Data_Cadastramento = DateTime.MinValue;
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
            // Frete_Perc and Pessoa_Juridica are converted without a DBNull check, so a NULL in
            // either column would throw.
            Frete_Perc = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["carr_buyo_frete_perc"]);
            Placa = dsQry.Tables[0].Rows[0]["carr_placa"].ToString().Trim();
            Pessoa_Juridica = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["carr_is___ente"]);
        }

        #endregion
    }
}
