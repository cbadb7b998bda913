/*
 * Holds a DI record of an item with its additions, transport mode, intermediation type and
 * Adquirente data, and loads it from the database. Carregar takes a GUID string in ID, fetches one
 * row and copies it in _Carregar_Campos. That method then calls _Carregar_Adicoes, which rebuilds
 * the Adicoes list by loading each addition through its own Carregar on the same connection. The
 * Adquirente state is kept as a code in myFtdi_adquirente_uf and becomes a clsUF object only when
 * Adquirente_UF is read. The Adquirente_CNPJ setter rejects values that fail
 * Documentos.Eh_CNPJ_Valido.
 */
namespace BriveVan.Objetos
{
    #region Usings
    using System.Data;

    using CALTARIX;
    using CALTARIX.Funcoes;
    using CALTARIX.Exceptions;

    using System;
    using System.Collections.Generic;
    #endregion

    public class clsNota_Fiscal_Propria_Item_DI : ClasseBase
    {
        #region Enumeradores
        /// <summary>
        /// Stored as an integer in ftdi_tipo_intermedio; Desconhecido = 0 is also the field default
        /// before any load.
        /// </summary>
        public enum etpIntermedio
        {
            Desconhecido = 0,
            Importacao_por_conta_propria = 1,
            Importacao_por_conta_e_ordem = 2,
            Importacao_por_encomenda = 3
        }
        /// <summary>
        /// Read from ftdi_vtrdi_id by casting the number, so 4 becomes Aerea; a number with no
        /// member here is kept as an unnamed enum value instead of being rejected.
        /// </summary>
        public enum etpViaTransp
        {
            Desconhecido = 0,
            Maritima = 1,
            Fluvial = 2,
            Lacustre = 3,
            Aerea = 4,
            Postal = 5,
            Ferroviaria = 6,
            Rodoviaria = 7,
            Conduto_Rede_Transmissao = 8,
            Meios_Proprios = 9,
            Entrada_Saida_Ficta = 10,
            Courier = 11,
            Handcarry = 12
        }
        #endregion

        #region Campos

        private string myID = string.Empty;
        private string myNumero = string.Empty;
        private DateTime myData_Registro;
        private string myLocal_Desembaraco = string.Empty;
        private string myUF_Desembaraco = string.Empty;
        private DateTime myData_Desembaraco;
        private string myCodigo_Exportador = string.Empty;
        /// <summary>
        /// Starts as an empty list, so Adicoes on a new object is not null unless a caller assigns
        /// null.
        /// </summary>
        private List<clsNota_Fiscal_Propria_Item_DI_Adicao> myAdicoes = new List<clsNota_Fiscal_Propria_Item_DI_Adicao>();

        private etpViaTransp myVia_Transporte = etpViaTransp.Desconhecido;
        private decimal myValor_AFRMM = 0.00M;
        private etpIntermedio myTipo_Intermediacao = etpIntermedio.Desconhecido;
        private string myAdquirente_CNPJ = string.Empty;
        /// <summary>
        /// State code behind Adquirente_UF; _Carregar_Campos fills it from ftdi_adquirente_uf, and
        /// the setter keeps it matched to the cached object.
        /// </summary>
        private string myFtdi_adquirente_uf = string.Empty;
        private clsUF myAdquirente_UF = null;
        #endregion

        #region Propriedades
        public clsUF Adquirente_UF
        {
            get
            {
                // The code is compared with string.Empty exactly, so a code made only of spaces
                // still triggers a load.
                if (myAdquirente_UF == null && myFtdi_adquirente_uf != string.Empty)
                {
                    // An open connection is shared; otherwise the clsUF gets its own connection
                    // from the connection string, and that connection is closed after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAdquirente_UF = new clsUF(mySessao, myConexao);
                        myAdquirente_UF.Sigla = myFtdi_adquirente_uf;
                        myAdquirente_UF.Carregar();
                    }
                    else
                    {
                        myAdquirente_UF = new clsUF(mySessao, myConexao.String_Conexao);
                        myAdquirente_UF.Sigla = myFtdi_adquirente_uf;
                        myAdquirente_UF.Carregar();
                        myAdquirente_UF.Conexao.Fechar();
                    }
                }
                return myAdquirente_UF;
            }
            set
            {
                myAdquirente_UF = value;
                // Null clears both the object and its code; otherwise the code is copied from the
                // assigned object's Sigla.
                myFtdi_adquirente_uf = value != null ? myAdquirente_UF.Sigla : string.Empty;
            }
        }

        public string Adquirente_CNPJ
        {
            get
            {
                return myAdquirente_CNPJ;
            }
            set
            {
                // Input first goes through Documentos.Limpar_CNPJ_CPF; an empty result clears the
                // field without any validation.
                string sLimpo = Documentos.Limpar_CNPJ_CPF(value);
                if (sLimpo == string.Empty) myAdquirente_CNPJ = sLimpo;
                else
                {
                    // A non-empty value that fails Documentos.Eh_CNPJ_Valido throws
                    // DocumentoInvalido_Exception directly, not through Erros.Traduzir_Erro, and
                    // the previous CNPJ stays in place.
                    if (!Documentos.Eh_CNPJ_Valido(sLimpo)) throw new DocumentoInvalido_Exception("CNPJ");

                    myAdquirente_CNPJ = sLimpo;
                }
            }
        }
        public etpIntermedio Tipo_Intermediacao
        {
            get
            {
                return myTipo_Intermediacao;
            }
            set
            {
                myTipo_Intermediacao = value;
            }
        }
        public decimal Valor_AFRMM
        {
            get
            {
                return myValor_AFRMM;
            }
            set
            {
                myValor_AFRMM = value;
            }
        }
        public etpViaTransp Via_Transporte
        {
            get
            {
                return myVia_Transporte;
            }
            set
            {
                myVia_Transporte = value;
            }
        }
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }
        /// <summary>
        /// The setter replaces the list reference; Carregar later builds a fresh list, so a list
        /// obtained earlier is not updated.
        /// </summary>
        public List<clsNota_Fiscal_Propria_Item_DI_Adicao> Adicoes
        {
            get
            {
                return myAdicoes;
            }
            set
            {
                myAdicoes = value;
            }
        }
        public string Codigo_Exportador
        {
            get
            {
                return myCodigo_Exportador;
            }
            set
            {
                myCodigo_Exportador = value;
            }
        }

        public DateTime Data_Desembaraco
        {
            get
            {
                return myData_Desembaraco;
            }
            set
            {
                myData_Desembaraco = value;
            }
        }
        public string UF_Desembaraco
        {
            get
            {
                return myUF_Desembaraco;
            }
            set
            {
                myUF_Desembaraco = value;
            }
        }
        public string Local_Desembaraco
        {
            get
            {
                return myLocal_Desembaraco;
            }
            set
            {
                myLocal_Desembaraco = value;
            }
        }
        public DateTime Data_Registro
        {
            get
            {
                return myData_Registro;
            }
            set
            {
                myData_Registro = value;
            }
        }
        public string Numero
        {
            get
            {
                return myNumero;
            }
            set
            {
                myNumero = value;
            }
        }

        #endregion

        #region Construtores
        public clsNota_Fiscal_Propria_Item_DI(clsSessao objSessao)
            : base(objSessao) { }
        public clsNota_Fiscal_Propria_Item_DI(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Item_DI(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        public bool Carregar()
        {
            // A blank ID is rejected here, but any other non-GUID text passes this check and makes
            // Guid.Parse throw FormatException outside the try block, so that error is not
            // translated.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_DI_Carregar_ID");
            objSp.Adicionar_Parametro("@ftdi_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is used; with no rows the fields stay as they were, the additions
            // are not reloaded, and Carregar returns false.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }

            bool bRtn = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bRtn;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["ftdi_pkey"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["ftdi_numero_di"].ToString();
            // Convert.ToDateTime and the numeric conversions below throw on a database NULL,
            // unlike the ToString columns, which turn NULL into an empty string.
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ftdi_data_registro_di"]);
            myLocal_Desembaraco = dsQry.Tables[0].Rows[0]["ftdi_local_desembaraco"].ToString();
            myUF_Desembaraco = dsQry.Tables[0].Rows[0]["ftdi_uf_desembaraco"].ToString();
            myData_Desembaraco = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ftdi_data_desembaraco"]);
            myCodigo_Exportador = dsQry.Tables[0].Rows[0]["ftdi_codigo_exportador"].ToString();
            // Both enums are converted through Int16, so a stored number outside -32768 to 32767
            // makes Convert.ToInt16 throw OverflowException.
            myVia_Transporte = (etpViaTransp)Convert.ToInt16(dsQry.Tables[0].Rows[0]["ftdi_vtrdi_id"]);
            myValor_AFRMM = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ftdi_valor_AFRMM"]);
            myTipo_Intermediacao = (etpIntermedio)Convert.ToInt16(dsQry.Tables[0].Rows[0]["ftdi_tipo_intermedio"]);
            // The CNPJ is copied straight into the field and so skips the validation in the
            // Adquirente_CNPJ setter.
            myAdquirente_CNPJ = dsQry.Tables[0].Rows[0]["ftdi_adquirente_cnpj"].ToString();
            myFtdi_adquirente_uf = dsQry.Tables[0].Rows[0]["ftdi_adquirente_uf"].ToString();
            // Drops any cached clsUF so the next Adquirente_UF read loads the state for the code
            // just read.
            myAdquirente_UF = null;

            // Additions are loaded last because they are looked up by myID as it was just read
            // from ftdi_pkey.
            _Carregar_Adicoes();
        }

        private void _Carregar_Adicoes()
        {
            Stored_Procedure objSp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_DI_Carregar_Adicoes");
            // This procedure call is not inside a try block, so its failures reach the caller
            // without passing through Erros.Traduzir_Erro.
            objSp.Adicionar_Parametro("@diad_ftdi_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // A new list replaces the old one, so loading the record again does not add duplicate
            // additions.
            myAdicoes = new List<clsNota_Fiscal_Propria_Item_DI_Adicao>();

            foreach (DataRow dtRow in objSp.Retorno_DataSet.Tables[0].Rows)
            {
                // Each addition shares this object's connection and costs one more query per row;
                // its Carregar result is not checked, so it is added even when that query finds no
                // row.
                clsNota_Fiscal_Propria_Item_DI_Adicao objDI_Adicao = new clsNota_Fiscal_Propria_Item_DI_Adicao(mySessao, myConexao);
                objDI_Adicao.ID = dtRow["diad_pkey"].ToString();
                objDI_Adicao.Carregar();

                myAdicoes.Add(objDI_Adicao);
            }
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
        }
        #endregion
    }
}
