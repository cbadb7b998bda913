/*
 * Holds one DI record with its list of additions and loads both from the database by GUID.
 * Carregar checks ID, runs a stored procedure for the header row and hands the DataSet to
 * _Carregar_Campos. That method copies the columns into the fields, then calls _Carregar_Adicoes,
 * which fills Adicoes with one loaded clsNota_Fiscal_Propria_Item_DI_Adicao per row, all on this
 * object's session and connection. The acquirer UF is kept only as its sigla until Adquirente_UF
 * is first read, when a clsUF is built and loaded on demand.
 */
using System;
using System.Collections.Generic;
using EVRANO;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Item_DI : ClasseBase
    {
        /// <summary>
        /// Numeric values are what _Carregar_Campos casts from the ftdi_vtrdi_id column;
        /// Desconhecido (0) is the value until a load sets another.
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

        /// <summary>
        /// Cast from the ftdi_tipo_intermedio column; Desconhecido (0) is the initial value.
        /// </summary>
        public enum etpIntermedio
        {
            Desconhecido = 0,
            Importacao_por_conta_propria = 1,
            Importacao_por_conta_e_ordem = 2,
            Importacao_por_encomenda = 3
        }

        private string myID = String.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        private string myNumero = String.Empty;
        private DateTime myData_Registro;
        private string myLocal_Desembaraco = String.Empty;
        private string myUF_Desembaraco = String.Empty;
        private DateTime myData_Desembaraco;
        private string myCodigo_Exportador = String.Empty;
        /// <summary>
        /// Starts as an empty list, so Adicoes is not null after construction unless a caller
        /// assigns null; _Carregar_Adicoes replaces it with a new list on every load.
        /// </summary>
        private List<clsNota_Fiscal_Propria_Item_DI_Adicao> myAdicoes = new List<clsNota_Fiscal_Propria_Item_DI_Adicao>();

        public List<clsNota_Fiscal_Propria_Item_DI_Adicao> Adicoes
        {
            get { return myAdicoes; }
            set { myAdicoes = value; }
        }

        private etpViaTransp myVia_Transporte = etpViaTransp.Desconhecido;
        private double myValor_AFRMM = 0;
        private etpIntermedio myTipo_Intermediacao =etpIntermedio.Desconhecido;
        private string myAdquirente_CNPJ = String.Empty;
        /// <summary>
        /// Raw UF sigla read from ftdi_adquirente_uf; Adquirente_UF loads from it, and its setter
        /// keeps it in step.
        /// </summary>
        private string myFtdi_adquirente_uf = String.Empty;
        /// <summary>
        /// Lazily built cache; null means not yet resolved or no sigla to resolve.
        /// </summary>
        private clsUF myAdquirente_UF = null;

        public clsUF Adquirente_UF
        {
            get {
                // Resolves only when nothing is cached and a sigla exists; once built, the object
                // is reused even if its Carregar found no row, because the cache is then non-null.
                if (myAdquirente_UF == null && myFtdi_adquirente_uf != String.Empty)
                {
                    // With an open connection the clsUF shares it; otherwise it gets its own
                    // connection from the string, which is closed right after loading so the read
                    // leaves no connection open.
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
            set { 
                myAdquirente_UF = value;
                // Keeps the raw sigla in step with the object, so assigning null also clears the
                // sigla and the getter then returns null instead of reloading.
                myFtdi_adquirente_uf = myAdquirente_UF == null ? String.Empty : myAdquirente_UF.Sigla;
            }
        }

        public string Adquirente_CNPJ
        {
	        get { return myAdquirente_CNPJ; }
	        set {
                // Only digits are kept, so a value with dots, slash and dash is reduced to its
                // digits before the check; an empty or digit-free value is stored as empty without
                // validation.
                string sCNPJ = Funcoes.Texto.Pegar_Numeros(value);

                if (sCNPJ == String.Empty)
                    myAdquirente_CNPJ = sCNPJ;
                else
                {
                    // Raised directly, not through Erros.Traduzir_Erro, and the previous value
                    // stays in place when the check fails.
                    if (!Funcoes.Documentos.Eh_CNPJ_Valido(sCNPJ))
                        throw new DocumentoInvalido_Exception("CNPJ");

                    myAdquirente_CNPJ = sCNPJ;
                }

                
            }
        }

        public etpIntermedio Tipo_Intermediacao
        {
            get { return myTipo_Intermediacao; }
            set { myTipo_Intermediacao = value; }
        }

        public double Valor_AFRMM
        {
            get { return myValor_AFRMM; }
            set { myValor_AFRMM = value; }
        }

        public etpViaTransp Via_Transporte
        {
            get { return myVia_Transporte; }
            set { myVia_Transporte = value; }
        }


        public string Codigo_Exportador
        {
            get { return myCodigo_Exportador; }
            set { myCodigo_Exportador = value; }
        }

        public DateTime Data_Desembaraco
        {
            get { return myData_Desembaraco; }
            set { myData_Desembaraco = value; }
        }
        public string UF_Desembaraco
        {
            get { return myUF_Desembaraco; }
            set { myUF_Desembaraco = value; }
        }

        public string Local_Desembaraco
        {
            get { return myLocal_Desembaraco; }
            set { myLocal_Desembaraco = value; }
        }

        public DateTime Data_Registro
        {
            get { return myData_Registro; }
            set { myData_Registro = value; }
        }

        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        public clsNota_Fiscal_Propria_Item_DI(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsNota_Fiscal_Propria_Item_DI(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsNota_Fiscal_Propria_Item_DI(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carrega a declaração de importação com o ID que estiver na propriedade ID.
        /// </summary>
        /// <returns>True caso encontre a declaração; False caso não encontre.</returns>
        public bool Carregar()
        {
            // A null, empty or blank ID is rejected before any database call.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spNota_Entrada = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_DI_Carregar_ID");
            // Guid.Parse runs outside the try block, so an ID that is not a GUID string throws
            // FormatException untranslated.
            spNota_Entrada.Adicionar_Parametro("@ftdi_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spNota_Entrada, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }


            // Only the first row is used; with no rows the fields and the loaded flag are left
            // untouched and false is returned.
            if (spNota_Entrada.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spNota_Entrada.Retorno_DataSet);
            }

            bool b_Retorno = spNota_Entrada.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after the fields have been copied out of it.
            spNota_Entrada.Retorno_DataSet.Dispose();
            spNota_Entrada = null;
            return b_Retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Fields are assigned directly, so the CNPJ read here does not pass through the
            // Adquirente_CNPJ setter's validation.
            myID = dsQry.Tables[0].Rows[0]["ftdi_pkey"].ToString();
            myNumero = dsQry.Tables[0].Rows[0]["ftdi_numero_di"].ToString();
            // Convert.ToDateTime throws on a DBNull value, so both date columns must hold a value
            // for the load to finish.
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ftdi_data_registro_di"]);
            myLocal_Desembaraco = dsQry.Tables[0].Rows[0]["ftdi_local_desembaraco"].ToString();
            myUF_Desembaraco = dsQry.Tables[0].Rows[0]["ftdi_uf_desembaraco"].ToString();
            myData_Desembaraco = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ftdi_data_desembaraco"]);
            myCodigo_Exportador = dsQry.Tables[0].Rows[0]["ftdi_codigo_exportador"].ToString();
            // Enum casts do not check range: a stored number outside the declared members becomes
            // an unnamed enum value rather than an error.
            myVia_Transporte = (etpViaTransp)Convert.ToInt16(dsQry.Tables[0].Rows[0]["ftdi_vtrdi_id"]);
            myValor_AFRMM = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ftdi_valor_AFRMM"]);
            myTipo_Intermediacao = (etpIntermedio)Convert.ToInt16(dsQry.Tables[0].Rows[0]["ftdi_tipo_intermedio"]);
            myAdquirente_CNPJ = dsQry.Tables[0].Rows[0]["ftdi_adquirente_cnpj"].ToString();
            myFtdi_adquirente_uf = dsQry.Tables[0].Rows[0]["ftdi_adquirente_uf"].ToString();
            // Clearing the cached UF makes Adquirente_UF resolve again from the newly read sigla.
            myAdquirente_UF = null;

             // Must run after myID is set, since the additions query is keyed on it.
             _Carregar_Adicoes();

        }

        private void _Carregar_Adicoes()
        {
            Stored_Procedure spAdicoes = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_DI_Carregar_Adicoes");
            spAdicoes.Adicionar_Parametro("@diad_ftdi_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            // Not wrapped in try, so errors from this query are not passed through
            // Erros.Traduzir_Erro.
            myConexao.Carregar_Stored_Procedure(spAdicoes, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myAdicoes = new List<clsNota_Fiscal_Propria_Item_DI_Adicao>();

            foreach (DataRow drRow in spAdicoes.Retorno_DataSet.Tables[0].Rows)
            {
                // Each addition shares this object's session and connection and runs its own
                // query, so n rows mean n further calls; the bool from Carregar is not checked, so
                // an addition that is not found is still added holding only its ID.
                clsNota_Fiscal_Propria_Item_DI_Adicao objAdicao = new clsNota_Fiscal_Propria_Item_DI_Adicao(mySessao, myConexao);
                objAdicao.ID = drRow["diad_pkey"].ToString();
                objAdicao.Carregar();

                myAdicoes.Add(objAdicao);
            }
            
            spAdicoes.Retorno_DataSet.Dispose();
            spAdicoes = null;

            
        }

    }
}
