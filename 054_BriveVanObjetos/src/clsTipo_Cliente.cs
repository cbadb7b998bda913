/*
 * Describes a customer type loaded by its key through a stored procedure into a set of boolean
 * settings, such as which fields must be filled and whether invoicing and sales orders are
 * allowed, plus a default price list number. Carregar validates the key, runs the procedure and
 * copies the first returned row into the properties. The static Carregar_Todos returns every type
 * as a DataSet for the caller to own.
 */
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTipo_Cliente : ClasseBase
    {

        private bool myObrigar_Preenchimento_Canal_Relacionamento = false;

        public bool Permitir_Faturamento { get; set; } = false;
        public bool Permitir_Pedido_Venda { get; set; } = false;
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
        /// <summary>
        /// The key is a string and is sent as Char. An empty value means no customer type has been
        /// chosen yet.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        #region " Construtor/Destruidor "
        public clsTipo_Cliente(clsSessao objSessao) : base(objSessao) { }

        public clsTipo_Cliente(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsTipo_Cliente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region " Procedimentos "
        public void Salvar()
        {
        }

        public bool Carregar()
        {
            // Trim makes a whitespace-only key count as missing, so the procedure is not run with
            // a blank key.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure oSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsTipo_Cliente_Carregar_ID");
            oSP.Adicionar_Parametro("@cuty_pkey", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }

            // The properties change only when a row exists, and the return value reports whether
            // one did.
            if (oSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSP.Retorno_DataSet);
            }

            bool RetornoSP = oSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            oSP.Retorno_DataSet.Dispose();
            oSP = null;
            return RetornoSP;
        }

        /// <summary>
        /// Copies row 0 into the properties and sets myCarregado.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cuty_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["cuty_desc"].ToString();
            // Convert.ToBoolean accepts bit or boolean values but throws on DBNull, so every flag
            // column must hold a value.
            Obrigar_Preenchimento_CNPJ_CPF = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_cnpj_cpf"]);
            Obrigar_Preenchimento_IE_RG = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_ie_rg"]);
            Obrigar_Preenchimento_Endereco = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_adrr"]);
            Obrigar_Preenchimento_Cidade = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_city"]);
            Obrigar_Preenchimento_UF = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_stat"]);
            Obrigar_Preenchimento_Telefone = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_phon"]);
            Obrigar_Preenchimento_Ramo_Atividade = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_ramo"]);
            Obrigar_Preenchimento_Canal_Relacionamento = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_canal"]);
            Obrigar_Preenchimento_Vendedor_1 = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_sell1"]);
            Obrigar_Preenchimento_Vendedor_2 = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_sell2"]);
            Obrigar_Preenchimento_Data_Nascimento = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_data_nasc"]);
            Obrigar_Preenchimento_Email_Comercial = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_email_comerc"]);
            Obrigar_Preenchimento_Email_Envio_NFE = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_obrg_email_nfe"]);
            Permitir_Faturamento = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_faturamento"]);
            Permitir_Pedido_Venda = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["cuty_pedido"]);
            // Convert.ToInt16 throws an OverflowException for values outside the short range
            // before the result is widened to int.
            Lista_Preco_Padrao = System.Convert.ToInt16(dsQry.Tables[0].Rows[0]["cuty_lista_padrao"]);
        }

        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure oSP = new EVRANO.Stored_Procedure("sp_clsTipo_Cliente_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(oSP);
            // The DataSet is returned undisposed and belongs to the caller. Exceptions are not
            // translated here.
            return oSP.Retorno_DataSet;
        }

        #endregion
    }
}
