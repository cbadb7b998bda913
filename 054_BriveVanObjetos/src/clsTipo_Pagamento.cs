/*
 * Loads one payment type by its key through a stored procedure and turns the row's text columns
 * into typed properties; it can also list every payment type as a raw DataSet. ID must be set
 * before Carregar is called. Carregar runs the procedure on the inherited connection and, when a
 * row comes back, passes the DataSet to _Carregar_Campos. That method fills ID, Nome, Tipo_Uso and
 * NFe_tPag and sets the inherited loaded flag. Codes are compared as exact strings, and a blank or
 * unmatched code falls back to Desconhecido or Outros.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using EVRANO;
using CALTARIXLib.Std;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos

{
    public class clsTipo_Pagamento : ClasseBase
    {


        #region "Campos e Propriedades"
        /// <summary>
        /// Key sent to the load procedure as a Char parameter; it stays empty until the caller sets
        /// it or a load fills it.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Starts as Outros, which is also the value used when the stored code is blank or matches
        /// no branch.
        /// </summary>
        public eNFe_tPag NFe_tPag { get; set; } = eNFe_tPag.Outros;

        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Starts as Desconhecido, which is also the value used when the stored code is blank or
        /// matches no branch.
        /// </summary>
        public eTipo_Uso Tipo_Uso { get; set; } = eTipo_Uso.Desconhecido;
        #endregion "Campos e Propriedades"
        /// <summary>
        /// Carregar runs on the inherited myConexao; these constructors leave its setup to
        /// ClasseBase.
        /// </summary>
        public clsTipo_Pagamento(clsSessao objSessao) : base(objSessao) { }

        public clsTipo_Pagamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

     

        public clsTipo_Pagamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        #region "Métodos Privados"
        public void Salvar()
        {
        }

        /// <summary>
        /// Returns true when the procedure gave back at least one row. On false, the properties
        /// keep their previous values and myCarregado is not changed.
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace ID is rejected before any database call and raised as a
            // translated missing-field error.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_EVRANO_clsTipo_Pagamento_Carregar_ID");

            objStoredProcedure.Adicionar_Parametro("@acpa_pkey", SqlDbType.Char, ID, false);

            try
            {
                // The result is asked for as a DataSet so Tables[0] can be read below; any failure
                // is rethrown through Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.retDataset);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            // The row count is taken before Dispose, because the return value depends on it.
            bool bCarregado = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;

            return bCarregado;
        }
        /// <summary>
        /// carrega os campos
        /// </summary>
        /// <param name="dsQry"></param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only reached when Tables[0] has at least one row, so Rows[0] exists; any later rows
            // are ignored.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["acpa_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["acpa_nome"].ToString();
            #region "Tipo uso"
            // acpa_tipo_uso is matched as text. For example "2" gives A_Prazo, while "02" or "4"
            // matches no branch and gives Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["acpa_tipo_uso"].ToString()))
            {
                Tipo_Uso = eTipo_Uso.Desconhecido;
            }
            else
            {
                if (dsQry.Tables[0].Rows[0]["acpa_tipo_uso"].ToString() == "1") Tipo_Uso = eTipo_Uso.Qualquer_Parcela;
                else if (dsQry.Tables[0].Rows[0]["acpa_tipo_uso"].ToString() == "2") Tipo_Uso = eTipo_Uso.A_Prazo;
                else if (dsQry.Tables[0].Rows[0]["acpa_tipo_uso"].ToString() == "3") Tipo_Uso = eTipo_Uso.A_Vista;
                else Tipo_Uso = eTipo_Uso.Desconhecido;
            }
            #endregion

            #region "Tipo de pagamento da nota fiscal eletronica"
            // A blank acpa_nfce_tPag maps to Outros. Otherwise the text must equal the member's
            // number with no leading zero: "17" gives Pagamento_Instantaneo_PIX, but "01", "14" or
            // "99" all fall through to Outros.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString())) NFe_tPag = eNFe_tPag.Outros;
            else
            {
                if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "1") NFe_tPag = eNFe_tPag.Dinheiro;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "2") NFe_tPag = eNFe_tPag.Cheque;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "3") NFe_tPag = eNFe_tPag.Cartao_Credito;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "4") NFe_tPag = eNFe_tPag.Cartao_Debito;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "5") NFe_tPag = eNFe_tPag.Credito_Loja;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "10") NFe_tPag = eNFe_tPag.Vale_Alimentacao;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "11") NFe_tPag = eNFe_tPag.Vale_Refeicao;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "12") NFe_tPag = eNFe_tPag.Vale_Presente;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "13") NFe_tPag = eNFe_tPag.Vale_Combustivel;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "15") NFe_tPag = eNFe_tPag.Boleto_Bancario;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "16") NFe_tPag = eNFe_tPag.Deposito_Bancario;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "17") NFe_tPag = eNFe_tPag.Pagamento_Instantaneo_PIX;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "18") NFe_tPag = eNFe_tPag.Transferencia_Bancaria_Carteira_Digital;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "19") NFe_tPag = eNFe_tPag.Programa_De_Fidelidade_Cashbak_Credito_Virtual;
                else if (dsQry.Tables[0].Rows[0]["acpa_nfce_tPag"].ToString() == "90") NFe_tPag = eNFe_tPag.Sem_Pagamento;
                else NFe_tPag = eNFe_tPag.Outros;
            }
            #endregion
        }


        /// <summary>
        /// carrega todos os tipos de pagamento cadastrados
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {

            // Static, so it runs on the connection passed in rather than on an instance's. Errors
            // are not passed through Erros.Traduzir_Erro here, and the DataSet is returned without
            // being disposed, leaving it to the caller.
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsTipo_Pagamento_Carregar_Todos");


            objConexao.Carregar_Stored_Procedure(objStoredProcedure);

            return objStoredProcedure.Retorno_DataSet;
        }
        #endregion "Métodos Privados"

        #region "Structs e Enums"
        /// <summary>
        /// Member values equal the numeric codes read from acpa_nfce_tPag, so casting a member to
        /// int gives its code. Gaps such as 6 to 9 and 14 have no member.
        /// </summary>
        public enum eNFe_tPag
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
        /// Values 1 to 3 match the text codes read from acpa_tipo_uso; 0 is used for blank or
        /// unmatched input.
        /// </summary>
        public enum eTipo_Uso
        {
            Desconhecido = 0,
            Qualquer_Parcela = 1,
            A_Prazo = 2,
            A_Vista = 3
        }
        #endregion
    }

}
