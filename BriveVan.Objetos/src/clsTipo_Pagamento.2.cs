/*
 * Describes a payment type by pairing its name and usage rule with a payment-method code. It can
 * load one record by key or list all records through stored procedures. Carregar requires ID and
 * runs the load procedure. When a row comes back, _Carregar_Campos copies the name and converts
 * two text columns into the eTipo_Uso and eNFe_tPag enums by literal string comparison. A blank or
 * unrecognized code falls back to a default member rather than failing. Carregar_Todos is static
 * and works on a connection handed in by the caller.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTipo_Pagamento : ClasseBase
    {
        /// <summary>
        /// Member values are the numeric codes themselves; the leading zeros in 01 to 05 are only
        /// literal spelling, so (int)Dinheiro is 1.
        /// </summary>
        public enum eNFe_tPag : int
        {
            Dinheiro = 01,
            Cheque = 02,
            Cartao_Credito = 03,
            Cartao_Debito = 04,
            Credito_Loja = 05,
            Vale_Alimentacao = 10,
            Vale_Refeicao = 11,
            Vale_Presente = 12,
            Vale_Combustivel = 13,
            Boleto_Bancario = 15,
            Deposito_Bancario = 16,
            Pagamento_Instantaneo_PIX = 17,
            Transferencia_Bancaria_Carteira_Digital = 18,
            Programa_De_Fidelidade_Cashbak_Credito_Virtual = 19,
            Sem_Pagamento = 90,
            Outros = 99
        }

        /// <summary>
        /// Desconhecido (0) is both the default of Tipo_Uso and the fallback for any stored value
        /// other than 1, 2 or 3.
        /// </summary>
        public enum eTipo_Uso : int
        {
            Desconhecido = 0,
            Qualquer_Parcela = 1,
            A_Prazo = 2,
            A_Vista = 3,
        }

        #region Propriedades Publicas
        public String ID { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to Outros, the same member _Carregar_Campos assigns when the stored code is
        /// blank or not recognized.
        /// </summary>
        public eNFe_tPag NFe_tPag { get; set; } = eNFe_tPag.Outros;
        public String Nome { get; set; } = string.Empty;
        public eTipo_Uso Tipo_Uso { get; set; } = eTipo_Uso.Desconhecido;
        #endregion

        #region Construtores
        /// <summary>
        /// Every constructor takes a session; no parameterless constructor is declared.
        /// </summary>
        public clsTipo_Pagamento(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Pagamento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Pagamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        public void Salvar()
        {
        }

        #region Quando existir Stored Procedure no Banco
        public Boolean Carregar()
        {
            // A blank or null ID raises a translated CampoNaoPreenchido_Exception before any
            // database call.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_EVRANO_clsTipo_Pagamento_Carregar_ID");
            objSPC.Adicionar_Parametro("@acpa_pkey", System.Data.SqlDbType.Char, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSPC, ConexaoSqlClient.eTipo_Retorno_SP.SR_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // No row leaves the properties and myCarregado untouched; only the returned false
            // tells the caller.
            if (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSPC.Retorno_DataSet);
            }
            bool lRetorno = (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSPC.Retorno_DataSet.Dispose();
            objSPC = null;
            return lRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["acpa_pkey"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["acpa_nome"].ToString();
            // A blank column, including a database null (whose ToString is empty), gives
            // Desconhecido; otherwise the text picks the member.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["acpa_tipo_uso"].ToString()))
            {
                Tipo_Uso = eTipo_Uso.Desconhecido;
            }
            else
            {
            
                // Comparison is exact string equality, so "1", "2" and "3" map to the three named
                // uses, while text such as "02" or " 2" falls through to Desconhecido.
                if (dsQry.Tables[0].Rows[0]["acpa_tipo_uso"].ToString() == "1")
                    Tipo_Uso = eTipo_Uso.Qualquer_Parcela;
                else if (dsQry.Tables[0].Rows[0]["acpa_tipo_uso"].ToString() == "2")
                    Tipo_Uso = eTipo_Uso.A_Prazo;
                else if (dsQry.Tables[0].Rows[0]["acpa_tipo_uso"].ToString() == "3")
                    Tipo_Uso = eTipo_Uso.A_Vista;
                else
                    Tipo_Uso = eTipo_Uso.Desconhecido;
            }
            // NFe_tPag follows the same scheme: the text must equal the code without leading
            // zeros, so "4" gives Cartao_Debito and "17" gives Pagamento_Instantaneo_PIX.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString()))
            {
                NFe_tPag = eNFe_tPag.Outros;
            }
            else
            { 
                // There is no branch for "99"; it reaches the final else like any unlisted code
                // and so still becomes Outros.
                if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "1")
                    NFe_tPag = eNFe_tPag.Dinheiro;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "2")
                    NFe_tPag = eNFe_tPag.Cheque;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "3")
                    NFe_tPag = eNFe_tPag.Cartao_Credito;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "4")
                    NFe_tPag = eNFe_tPag.Cartao_Debito;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "5")
                    NFe_tPag = eNFe_tPag.Credito_Loja;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "10")
                    NFe_tPag = eNFe_tPag.Vale_Alimentacao;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "11")
                    NFe_tPag = eNFe_tPag.Vale_Refeicao;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "12")
                    NFe_tPag = eNFe_tPag.Vale_Presente;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "13")
                    NFe_tPag = eNFe_tPag.Vale_Combustivel;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "15")
                    NFe_tPag = eNFe_tPag.Boleto_Bancario;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "16")
                    NFe_tPag = eNFe_tPag.Deposito_Bancario;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "17")
                    NFe_tPag = eNFe_tPag.Pagamento_Instantaneo_PIX;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "18")
                    NFe_tPag = eNFe_tPag.Transferencia_Bancaria_Carteira_Digital;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "19")
                    NFe_tPag = eNFe_tPag.Programa_De_Fidelidade_Cashbak_Credito_Virtual;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "90")
                    NFe_tPag = eNFe_tPag.Sem_Pagamento;
                else
                    NFe_tPag = eNFe_tPag.Outros;
            }
        }
        #endregion Quando existir Stored Procedure no Banco

        /// <summary>
        /// Errors from the procedure are not passed through Erros.Traduzir_Erro, and the returned
        /// DataSet is not disposed here, so the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Pagamento_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSPC);
            return objSPC.Retorno_DataSet;
        }
    }
}
