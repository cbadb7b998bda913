/*
 * Represents a cheque record that is validated, inserted, loaded and linked to other records
 * through stored procedures run on the myConexao connection inherited from ClasseBase. Inserir
 * checks the required fields, sends every property as a parameter, then stores the generated key
 * in Pkey. Carregar needs Pkey, either from Inserir or set by the caller, and copies the first
 * returned row back into the properties. Registrar_Uso and the two Vincular methods also need
 * Pkey. Every database failure is rethrown through Erros.Traduzir_Erro, and myCarregado becomes
 * true only after a successful insert or load.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCheque : ClasseBase
    {
        #region [ ENUMS ]

        /// <summary>
        /// Stored as the single character "J" for Juridica and "F" otherwise; on load, any stored
        /// value other than "J", including blank, becomes Fisica.
        /// </summary>
        public enum eTipo_Emitente { Fisica, Juridica }

        #endregion

        #region [ PROPRIEDADES ]

        /// <summary>
        /// Empty until Inserir fills it from the procedure's output parameter or the caller assigns
        /// it; Carregar, Registrar_Uso and _Vincular_Titulo throw while it is blank.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        public string Banco_ID { get; set; } = string.Empty;
        public string Agencia { get; set; } = string.Empty;
        public string Conta { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Emitente { get; set; } = string.Empty;
        public eTipo_Emitente Tipo_Emitente { get; set; }
        /// <summary>
        /// DateTime.MinValue means no date: Inserir rejects it, and Carregar writes it back when
        /// the column is DBNull.
        /// </summary>
        public DateTime Bom_Para { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Inserir requires a value above zero; Carregar rounds to two places with Math.Round's
        /// default to-even rule, so 10.125 loads as 10.12.
        /// </summary>
        public decimal Valor { get; set; }
        public string CPF_CNPJ { get; set; } = string.Empty;
        public string RG_IE { get; set; } = string.Empty;
        /// <summary>
        /// A blank value is sent as DBNull, and a DBNull column loads back as an empty string, so
        /// "no client" survives a round trip.
        /// </summary>
        public string Cliente_ID { get; set; } = string.Empty;
        public string Fornecedor_ID { get; set; } = string.Empty;
        /// <summary>
        /// Only Carregar sets Data_Cadastro; Inserir sets Situacao to "AD" but leaves Data_Cadastro
        /// at MinValue.
        /// </summary>
        public DateTime Data_Cadastro { get; private set; } = DateTime.MinValue;
        public string Situacao { get; private set; } = string.Empty;

        public bool Proprio { get; set; } = false;
        /// <summary>
        /// int.MinValue means no account; Inserir demands a value of zero or more only when Proprio
        /// is true, and sends it only in that case.
        /// </summary>
        public int Conta_Bancaria_ID { get; set; } = int.MinValue;

        #endregion

        #region [ CONSTRUTORES ]

        public clsCheque(clsSessao objSessao) : base(objSessao) { }
        public clsCheque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCheque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region [ MÉTODOS ]

        private void Salvar()
        {

        }
        private void Excluir()
        {

        }

        public void Inserir()
        {
            // Checks run in this order and the first failure throws; Conta, CPF_CNPJ, RG_IE and
            // the client and supplier keys are optional here.
            if (string.IsNullOrWhiteSpace(Banco_ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Banco"));
            if (string.IsNullOrWhiteSpace(Agencia)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Agência"));
            if (string.IsNullOrWhiteSpace(Numero)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Número"));
            if (string.IsNullOrWhiteSpace(Emitente)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Emitente"));
            if (Bom_Para == DateTime.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Bom para"));
            // A zero or negative amount is reported as the same unfilled-field error as a missing
            // value.
            if (Valor <= 0) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Valor"));

            // Zero passes this check; only negative values, including the int.MinValue default,
            // fail.
            if (Proprio && Conta_Bancaria_ID < 0) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Conta bancária do cheque próprio"));

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsCheque_Inserir");

            objStored_Procedure.Adicionar_Parametro("@chec_bank_fkey", SqlDbType.Char, Banco_ID);
            objStored_Procedure.Adicionar_Parametro("@chec_agenc", SqlDbType.VarChar, Agencia.Trim());
            objStored_Procedure.Adicionar_Parametro("@chec_cc", SqlDbType.VarChar, Conta.Trim());
            objStored_Procedure.Adicionar_Parametro("@chec_docu_numb", SqlDbType.VarChar, Numero.Trim());
            objStored_Procedure.Adicionar_Parametro("@chec_sacado", SqlDbType.VarChar, Emitente.Trim());
            // Every enum value other than Juridica is sent as "F".
            objStored_Procedure.Adicionar_Parametro("@chec_tipo_sacado", SqlDbType.Char, Tipo_Emitente == eTipo_Emitente.Juridica ? "J" : "F");
            objStored_Procedure.Adicionar_Parametro("@chec_docu_01", SqlDbType.VarChar, CPF_CNPJ.Trim());
            objStored_Procedure.Adicionar_Parametro("@chec_docu_02", SqlDbType.VarChar, RG_IE.Trim());
            // Only the date part is sent, so a time of 15:30 is dropped.
            objStored_Procedure.Adicionar_Parametro("@chec_cred_date", SqlDbType.DateTime, Bom_Para.Date);
            objStored_Procedure.Adicionar_Parametro("@chec_valo", SqlDbType.Decimal, Valor);

            objStored_Procedure.Adicionar_Parametro("@chec_cust_fkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(Cliente_ID) ? Cliente_ID : (object)DBNull.Value);
            objStored_Procedure.Adicionar_Parametro("@chec_dist_fkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(Fornecedor_ID) ? Fornecedor_ID : (object)DBNull.Value);
            objStored_Procedure.Adicionar_Parametro("@chec_proprio", SqlDbType.Bit, Proprio);
            // The object cast gives both branches of the conditional a common type so DBNull.Value
            // can be passed.
            objStored_Procedure.Adicionar_Parametro("@chec_bacc_id", SqlDbType.Int, Proprio ? (object)Conta_Bancaria_ID : DBNull.Value);

            // The generated key comes back through this 25-character output parameter, read as
            // Retorno_Valor after execution.
            objStored_Procedure.Adicionar_Parametro_Retorno("@chec_pkey", SqlDbType.Char, 25);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
                // Pkey, Situacao and myCarregado change only after the procedure succeeds; on
                // failure the object keeps its previous state.
                Pkey = objStored_Procedure.Retorno_Valor.ToString();
                Situacao = "AD";

                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Returns false when no row matches, leaving every property unchanged; a blank Pkey or a
        /// database error throws instead.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsCheque_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.eTabelas_Separadas);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            bool bRetorno = false;

            // Only the first table is read, and only its first row is used.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                DataRow objRow = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];

                Banco_ID = objRow["chec_bank_fkey"].ToString().Trim();
                Agencia = objRow["chec_agenc"].ToString().Trim();
                Conta = objRow["chec_cc"].ToString().Trim();
                Numero = objRow["chec_docu_numb"].ToString().Trim();
                Emitente = objRow["chec_sacado"].ToString().Trim();
                Tipo_Emitente = objRow["chec_tipo_sacado"].ToString().Trim() == "J" ? eTipo_Emitente.Juridica : eTipo_Emitente.Fisica;
                CPF_CNPJ = objRow["chec_docu_01"].ToString().Trim();
                RG_IE = objRow["chec_docu_02"].ToString().Trim();
                Cliente_ID = objRow["chec_cust_fkey"].ToString().Trim();
                Fornecedor_ID = objRow["chec_dist_fkey"].ToString().Trim();
                // DBNull dates and amounts map to the same MinValue and zero markers that Inserir
                // treats as unfilled.
                Bom_Para = objRow["chec_cred_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["chec_cred_date"]);
                Valor = objRow["chec_valo"] == DBNull.Value ? 0 : Math.Round(Convert.ToDecimal(objRow["chec_valo"]), 2);
                Data_Cadastro = objRow["chec_regi_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["chec_regi_date"]);
                Situacao = objRow["chec_stat"].ToString().Trim();
                // Both columns must be present for either to be read; otherwise Proprio loads as
                // false and Conta_Bancaria_ID as int.MinValue, so rows without these columns still
                // load.
                bool bColunas_Existem = objRow.Table.Columns.Contains("chec_proprio") && objRow.Table.Columns.Contains("chec_bacc_id");
                Proprio = bColunas_Existem && objRow["chec_proprio"] != DBNull.Value && Convert.ToBoolean(objRow["chec_proprio"]);
                Conta_Bancaria_ID = !bColunas_Existem || objRow["chec_bacc_id"] == DBNull.Value ? int.MinValue : Convert.ToInt32(objRow["chec_bacc_id"]);

                myCarregado = true;
                bRetorno = true;
            }

            // The DataSet is released whether or not a row was found, after all values have been
            // copied out.
            objStored_Procedure.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        /// <summary>
        /// Passes the cheque key and the bank movement key to the procedure; both must be
        /// non-blank, and no property on this object changes.
        /// </summary>
        public void Registrar_Uso(string sMovimento_Bancario_ID)
        {
            if (string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            if (string.IsNullOrWhiteSpace(sMovimento_Bancario_ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Movimento bancário"));

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsCheque_Registrar_Uso");

            objStored_Procedure.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey);
            objStored_Procedure.Adicionar_Parametro("@bamo_pkey", SqlDbType.Char, sMovimento_Bancario_ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Each public wrapper fills exactly one of the two title keys and leaves the other empty,
        /// which _Vincular_Titulo sends as DBNull.
        /// </summary>
        public void Vincular_Titulo_Receber(string sTitulo_Pkey)
        {
            _Vincular_Titulo(sTitulo_Pkey, string.Empty);
        }
        public void Vincular_Titulo_Pagar(string sTitulo_Pkey)
        {
            _Vincular_Titulo(string.Empty, sTitulo_Pkey);
        }

        /// <summary>
        /// Only Pkey is validated; a blank title key is not rejected, so both title parameters can
        /// reach the procedure as DBNull.
        /// </summary>
        private void _Vincular_Titulo(string sTitulo_Receber_Pkey, string sTitulo_Pagar_Pkey)
        {
            if (string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsCheque_Vincular_Titulo");

            objStored_Procedure.Adicionar_Parametro("@chec_pkey", SqlDbType.Char, Pkey);
            objStored_Procedure.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(sTitulo_Receber_Pkey) ? sTitulo_Receber_Pkey : (object)DBNull.Value);
            objStored_Procedure.Adicionar_Parametro("@topa_pkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(sTitulo_Pagar_Pkey) ? sTitulo_Pagar_Pkey : (object)DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        #endregion
    }
}
