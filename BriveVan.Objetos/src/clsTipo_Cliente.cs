/*
 * Loads one record, keyed by a string code, into flags that say which customer fields must be
 * filled, whether billing and sales orders are allowed, and which price list is the default.
 * Carregar sends ID as a Char parameter, asks the connection for a DataSet result explicitly and
 * copies row 0 in through _Carregar_Campos, which converts each flag column with
 * Convert.ToBoolean. Every flag starts false and the price list starts at 0 until a load succeeds.
 * The static Carregar_Todos returns the listing DataSet on a connection supplied by the caller.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsTipo_Cliente : ClasseBase
    {
        #region exclusivo

        private bool myObrigar_Preenchimento_Canal_Relacionamento = false;
        #endregion


        #region Parametros do banco

        public bool Permitir_Faturamento { get; set; } = false;
        public bool Permitir_Pedido_Venda { get; set; } = false;
        /// <summary>
        /// Filled through Convert.ToInt16, so the stored value must lie in -32768 to 32767 even
        /// though the property is an int.
        /// </summary>
        public int Lista_Preco_Padrao { get; set; } = 0;
        public bool Obrigar_Preenchimento_Data_Nascimento { get; set; } = false;
        public bool Obrigar_Preenchimento_Email_Comercial { get; set; } = false;
        public bool Obrigar_Preenchimento_Email_Envio_NFE { get; set; } = false;
        public bool Obrigar_Preenchimento_CNPJ_CPF { get; set; } = false;
        public bool Obrigar_Preenchimento_IE_RG { get; set; } = false;
        public bool Obrigar_Preenchimento_Endereco { get; set; } = false;
        public bool Obrigar_Preenchimento_Cidade { get; set; } = false;
        public bool Obrigar_Preenchimento_UF { get; set; } = false;
        public bool Obrigar_Preenchimento_Telefone { get; set; } = false;
        public bool Obrigar_Preenchimento_Ramo_Atividade { get; set; } = false;
        public bool Obrigar_Preenchimento_Canal_Relacionamento { get; set; } = false;
        public bool Obrigar_Preenchimento_Vendedor_1 { get; set; } = false;
        public bool Obrigar_Preenchimento_Vendedor_2 { get; set; } = false;
        public string Codigo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;

        #endregion

        #region Construtores

        public clsTipo_Cliente(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsTipo_Cliente(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsTipo_Cliente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Metodos


        public void Salvar()
        {
        }

        /// <summary>
        /// Throws when ID trims to empty; otherwise returns true after loading a matching row, or
        /// false with every property untouched.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            //***** Stored Procedure *****//
            Stored_Procedure stored_Procedure = new Stored_Procedure("sp_EVRANO_clsTipo_Cliente_Carregar_ID");
            // The key goes as SqlDbType.Char, not Int, so ID is handled as text here, unlike the
            // numeric keys of the other record types.
            stored_Procedure.Adicionar_Parametro("@cuty_pkey", SqlDbType.Char, ID, false);
            try
            {
                // The DataSet result type is requested explicitly, and the row count below depends
                // on Retorno_DataSet being filled.
                myConexao.Carregar_Stored_Procedure(stored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (stored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(stored_Procedure.Retorno_DataSet);
            // The result is read before the DataSet is disposed on the next line.
            bool result = stored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stored_Procedure.Retorno_DataSet.Dispose();
            stored_Procedure = null;
            return result;
        }

        /// <summary>
        /// Only row 0 is read, and every listed column must be present in it or the indexer throws.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cuty_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cuty_desc"].ToString();
            // A bit column arrives as a bool and passes straight through; a NULL arrives as
            // DBNull, which Convert.ToBoolean rejects with an InvalidCastException, so the load
            // fails partway with myCarregado already true.
            Obrigar_Preenchimento_CNPJ_CPF = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_cnpj_cpf"]);
            Obrigar_Preenchimento_IE_RG = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_ie_rg"]);
            Obrigar_Preenchimento_Endereco = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_adrr"]);
            Obrigar_Preenchimento_Cidade = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_city"]);
            Obrigar_Preenchimento_UF = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_stat"]);
            Obrigar_Preenchimento_Telefone = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_phon"]);
            Obrigar_Preenchimento_Ramo_Atividade = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_ramo"]);
            Obrigar_Preenchimento_Canal_Relacionamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_canal"]);
            Obrigar_Preenchimento_Vendedor_1 = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_sell1"]);
            Obrigar_Preenchimento_Vendedor_2 = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_sell2"]);
            Obrigar_Preenchimento_Data_Nascimento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_data_nasc"]);
            Obrigar_Preenchimento_Email_Comercial = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_email_comerc"]);
            Obrigar_Preenchimento_Email_Envio_NFE = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_email_nfe"]);
            Permitir_Faturamento = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_faturamento"]);
            Permitir_Pedido_Venda = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_pedido"]);
            // A value of 3 gives 3; a value of 40000 overflows Int16 and throws an
            // OverflowException.
            Lista_Preco_Padrao = Convert.ToInt16(dsQry.Tables[0].Rows[0]["cuty_lista_padrao"]);
        }

        /// <summary>
        /// Runs on the connection passed in and does not dispose the DataSet or translate errors;
        /// both are left to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            //***** Stored Procedure *****// 
            var stored_Procedure = new Stored_Procedure("sp_clsTipo_Cliente_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(stored_Procedure);
            return stored_Procedure.Retorno_DataSet;
        }

        #endregion
    }
}
