/*
 * Stores and reads one database row that links a movement type to a fiscal exception, with filter
 * conditions: destination UF, whether the recipient is Simples Nacional, whether the recipient is
 * a non-ICMS contributor, whether the product is manufactured, branch, NCM, origin and a fiscal
 * differentiator. Salvar picks the insert or update stored procedure by whether ID is blank and
 * turns each enum into a short text code. Carregar reads a row by ID, and _Carregar_Campos turns
 * those codes back into enums. Related records are kept as key strings and loaded the first time a
 * property getter reads them. Loading a row sets every cached related object to null, so the next
 * read reloads it from the new keys.
 */
using System;
using Microsoft.Data.SqlClient;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTipo_Movimento_Excecao_Fiscal : ClasseBase
    {
        /// <summary>
        /// GUID text of the row. Blank means the row is not saved yet, and Salvar then inserts. Any
        /// other value must parse with Guid.Parse, or Salvar and Carregar throw FormatException
        /// before any database call.
        /// </summary>
        private string myID = "";
        /// <summary>
        /// Key behind Tipo_Movimento. Salvar sends it unchanged and sends an empty string when it
        /// was never set.
        /// </summary>
        private string myMtex_moty_fkey = "";
        private string myMtex_hifs_fkey = "";
        /// <summary>
        /// Cached related objects. They stay null until a getter loads them or a setter assigns
        /// them, and _Carregar_Campos sets them back to null.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento;
        private clsExcecao_Fiscal myExcecao_Fiscal;

        /// <summary>
        /// Salvar writes this default as "D" unless it is changed first.
        /// </summary>
        private eUF_Destino myUF_Destino = eUF_Destino.Dentro_Estado;
        /// <summary>
        /// The three eAplicacao_Ex flags start as Indiferente, which Salvar writes as "I".
        /// </summary>
        private eAplicacao_Ex myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Indiferente;
        private eAplicacao_Ex myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Indiferente;
        private eAplicacao_Ex myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Indiferente;
        /// <summary>
        /// Branch key. An empty string means no branch, so the Filial getter returns null and
        /// Salvar writes DBNull.
        /// </summary>
        private string myMtex_filial = "";
        private clsFilial myFilial;
        /// <summary>
        /// Sent as typed. An unset NCM is written as an empty string, not as DBNull.
        /// </summary>
        private string myNCM = "";
        /// <summary>
        /// Origin key behind CST_ICMS_Origem. An empty string means no origin, and Salvar then
        /// writes DBNull.
        /// </summary>
        private string myMtex_origem = "";
        private clsCST_ICMS_Origem myCST_ICMS_Origem;
        /// <summary>
        /// Written and read back unchanged as text.
        /// </summary>
        private string myDiferenciador_Fiscal = "";

        public string Diferenciador_Fiscal
        {
            get { return myDiferenciador_Fiscal; }
            set { myDiferenciador_Fiscal = value; }
        }


        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Loads the origin record only when it is not cached and the key is not empty. A getter
        /// that returns null therefore means the key is empty, not that the lookup failed.
        /// </summary>
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                if (myCST_ICMS_Origem == null && myMtex_origem != "")
                {
                    // When the shared connection is already open, the child object uses it.
                    // Otherwise the child opens its own connection from the connection string and
                    // closes it after loading, so the shared connection stays as it was.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myCST_ICMS_Origem.ID = myMtex_origem;
                        myCST_ICMS_Origem.Carregar();
                    }
                    else
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myCST_ICMS_Origem.ID = myMtex_origem;
                        myCST_ICMS_Origem.Carregar();
                        myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }
                return myCST_ICMS_Origem;
            }
            // Keeps the cached object and its key in step. Null clears the key, so Salvar then
            // writes DBNull for origin.
            set
            {
                myCST_ICMS_Origem = value;
                if (value != null)
                {
                    myMtex_origem = myCST_ICMS_Origem.ID;
                }
                else
                {
                    myMtex_origem = "";
                }
            }
        }

        public string NCM
        {
            get { return myNCM; }
            set { myNCM = value; }
        }


        /// <summary>
        /// Same lazy-loading pattern as CST_ICMS_Origem, keyed by myMtex_filial. Salvar reads this
        /// getter, so saving can itself run a branch lookup.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myMtex_filial != "")
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myMtex_filial;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myMtex_filial;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            // Setting null clears the key, which makes Salvar write DBNull for @mtex_filial.
            set
            {
                myFilial = value;
                if (value != null)
                {
                    myMtex_filial = myFilial.ID;
                }
                else
                {
                    myMtex_filial = "";
                }
            }
        }


        public eAplicacao_Ex Aplicar_Se_Produto_Fabricado
        {
            get { return myAplicar_Se_Produto_Fabricado; }
            set { myAplicar_Se_Produto_Fabricado = value; }
        }


        public eAplicacao_Ex Aplicar_Se_Destinatario_Nao_Contribuinte_ICMS
        {
            get { return myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS; }
            set { myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = value; }
        }


        public eAplicacao_Ex Aplicar_Se_Destinatario_Simples_Nacional
        {
            get { return myAplicar_Se_Destinatario_Simples_Nacional; }
            set { myAplicar_Se_Destinatario_Simples_Nacional = value; }
        }



        public eUF_Destino UF_Destino
        {
            get { return myUF_Destino; }
            set { myUF_Destino = value; }
        }




        /// <summary>
        /// Lazy-loads the fiscal exception by myMtex_hifs_fkey, opening and closing its own
        /// connection when the shared one is not open.
        /// </summary>
        public clsExcecao_Fiscal Excecao_Fiscal
        {
            get
            {
                if (myExcecao_Fiscal == null && myMtex_hifs_fkey != "")
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myExcecao_Fiscal = new clsExcecao_Fiscal(mySessao, myConexao);
                        myExcecao_Fiscal.ID = myMtex_hifs_fkey;
                        myExcecao_Fiscal.Carregar();
                    }
                    else
                    {
                        myExcecao_Fiscal = new clsExcecao_Fiscal(mySessao, myConexao.String_Conexao);
                        myExcecao_Fiscal.ID = myMtex_hifs_fkey;
                        myExcecao_Fiscal.Carregar();
                        myExcecao_Fiscal.Conexao.Fechar();
                    }
                }
                return myExcecao_Fiscal;
            }
            set
            {
                myExcecao_Fiscal = value;
                // A null value empties the key, so Salvar then sends an empty string.
                myMtex_hifs_fkey = value != null ? myExcecao_Fiscal.ID : "";
            }
        }


        /// <summary>
        /// Lazy-loads the movement type. It assigns the key to Pkey, not to ID as the other lookups
        /// do.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && myMtex_moty_fkey != "")
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myMtex_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myMtex_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            // Null only clears the cached object and leaves myMtex_moty_fkey as it was. The next
            // get reloads the record for that key, and Salvar still sends it.
            set
            {
                myTipo_Movimento = value;
                if (value != null)
                {
                    myMtex_moty_fkey = myTipo_Movimento.Pkey;
                }
            }
        }

        /// <summary>
        /// The three constructors pass the session and, optionally, a connection string or an
        /// existing connection to ClasseBase. This sets the myConexao that the lazy getters, Salvar
        /// and Carregar use.
        /// </summary>
        public clsTipo_Movimento_Excecao_Fiscal(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsTipo_Movimento_Excecao_Fiscal(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsTipo_Movimento_Excecao_Fiscal(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure clsStored_Procedure;

            if (string.IsNullOrWhiteSpace(myID))
            {
                clsStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Excecao_Fiscal_Salvar_Inserir");
                clsStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                clsStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Excecao_Fiscal_Salvar_Atualizar");
                clsStored_Procedure.Adicionar_Parametro("@mtex_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            }
            // Reads the key fields directly rather than the getters, so no lookup runs for these
            // two.
            clsStored_Procedure.Adicionar_Parametro("@mtex_moty_fkey", SqlDbType.Char, myMtex_moty_fkey);
            clsStored_Procedure.Adicionar_Parametro("@mtex_hifs_fkey", SqlDbType.Char, myMtex_hifs_fkey);
            // Maps UF_Destino to its stored code: Sempre to "S", Dentro_Estado to "D", Fora_Estado
            // to "F", each state to its two letters and EX_Exterior to "EX". A value outside the
            // enum, such as (eUF_Destino)99, falls to the final else and is saved as "D".
            if (myUF_Destino == eUF_Destino.Sempre)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "S");
            }
            else if (myUF_Destino == eUF_Destino.Dentro_Estado)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "D");
            }
            else if (myUF_Destino == eUF_Destino.Fora_Estado)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "F");
            }
            else if (myUF_Destino == eUF_Destino.AC_Acre)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "AC");
            }
            else if (myUF_Destino == eUF_Destino.AL_Alagoas)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "AL");
            }
            else if (myUF_Destino == eUF_Destino.AP_Amapa)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "AP");
            }
            else if (myUF_Destino == eUF_Destino.AM_Amazonas)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "AM");
            }
            else if (myUF_Destino == eUF_Destino.BA_Bahia)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "BA");
            }
            else if (myUF_Destino == eUF_Destino.CE_Ceara)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "CE");
            }
            else if (myUF_Destino == eUF_Destino.DF_Distrito_Federal)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "DF");
            }
            else if (myUF_Destino == eUF_Destino.ES_Espirito_Santo)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "ES");
            }
            else if (myUF_Destino == eUF_Destino.GO_Goias)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "GO");
            }
            else if (myUF_Destino == eUF_Destino.MA_Maranhao)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "MA");
            }
            else if (myUF_Destino == eUF_Destino.MT_Mato_Grosso)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "MT");
            }
            else if (myUF_Destino == eUF_Destino.MS_Mato_Grosso_do_Sul)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "MS");
            }
            else if (myUF_Destino == eUF_Destino.MG_Minas_Gerais)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "MG");
            }
            else if (myUF_Destino == eUF_Destino.PA_Para)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "PA");
            }
            else if (myUF_Destino == eUF_Destino.PB_Paraiba)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "PB");
            }
            else if (myUF_Destino == eUF_Destino.PR_Parana)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "PR");
            }
            else if (myUF_Destino == eUF_Destino.PE_Pernambuco)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "PE");
            }
            else if (myUF_Destino == eUF_Destino.PI_Piaui)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "PI");
            }
            else if (myUF_Destino == eUF_Destino.RJ_Rio_de_Janeiro)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "RJ");
            }
            else if (myUF_Destino == eUF_Destino.RS_Rio_Grande_do_Sul)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "RS");
            }
            else if (myUF_Destino == eUF_Destino.RN_Rio_Grande_do_Norte)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "RN");
            }
            else if (myUF_Destino == eUF_Destino.RO_Rondonia)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "RO");
            }
            else if (myUF_Destino == eUF_Destino.RR_Roraima)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "RR");
            }
            else if (myUF_Destino == eUF_Destino.SC_Santa_Catarina)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "SC");
            }
            else if (myUF_Destino == eUF_Destino.SE_Sergipe)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "SE");
            }
            else if (myUF_Destino == eUF_Destino.SP_Sao_Paulo)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "SP");
            }
            else if (myUF_Destino == eUF_Destino.TO_Tocantins)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "TO");
            }
            else if (myUF_Destino == eUF_Destino.EX_Exterior)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "EX");
            }
            else
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_uf", SqlDbType.VarChar, "D");
            }


            // Maps Indiferente to "I", Sim to "S" and Nao to "N". An undefined enum value is saved
            // as "I". The same mapping follows for @mtex_cf and @mtex_pf.
            if (myAplicar_Se_Destinatario_Simples_Nacional == eAplicacao_Ex.Indiferente)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_sn", SqlDbType.Char, "I");
            }
            else if (myAplicar_Se_Destinatario_Simples_Nacional == eAplicacao_Ex.Sim)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_sn", SqlDbType.Char, "S");
            }
            else if (myAplicar_Se_Destinatario_Simples_Nacional == eAplicacao_Ex.Nao)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_sn", SqlDbType.Char, "N");
            }
            else
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_sn", SqlDbType.Char, "I");
            }


            if (myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS == eAplicacao_Ex.Indiferente)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_cf", SqlDbType.Char, "I");
            }
            else if (myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS == eAplicacao_Ex.Sim)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_cf", SqlDbType.Char, "S");
            }
            else if (myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS == eAplicacao_Ex.Nao)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_cf", SqlDbType.Char, "N");
            }
            else
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_cf", SqlDbType.Char, "I");
            }


            if (myAplicar_Se_Produto_Fabricado == eAplicacao_Ex.Indiferente)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_pf", SqlDbType.Char, "I");
            }
            else if (myAplicar_Se_Produto_Fabricado == eAplicacao_Ex.Sim)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_pf", SqlDbType.Char, "S");
            }
            else if (myAplicar_Se_Produto_Fabricado == eAplicacao_Ex.Nao)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_pf", SqlDbType.Char, "N");
            }
            else
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_pf", SqlDbType.Char, "I");
            }

            // Calls the Filial getter, not the field. With a key set but nothing cached, this
            // loads the branch from the database first, and its ID is then the one sent.
            if (Filial == null)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_filial", SqlDbType.Char, System.DBNull.Value);
            }
            else
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_filial", SqlDbType.Char, myFilial.ID);
            }

            clsStored_Procedure.Adicionar_Parametro("@mtex_ncm", SqlDbType.VarChar, myNCM);
            // Same getter-then-field pattern as the branch: null becomes DBNull, otherwise the
            // loaded origin's ID is sent.
            if (CST_ICMS_Origem == null)
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_origem", SqlDbType.VarChar, System.DBNull.Value);
            }
            else
            {
                clsStored_Procedure.Adicionar_Parametro("@mtex_origem", SqlDbType.VarChar, myCST_ICMS_Origem.ID);
            }

            clsStored_Procedure.Adicionar_Parametro("@mtex_diferenciador_fiscal", SqlDbType.VarChar, myDiferenciador_Fiscal);

            // Database errors are rethrown after Traduzir_Erro converts them. Because ID is
            // assigned only after success, a failed insert leaves ID blank, and calling Salvar
            // again tries another insert.
            try
            {
                myConexao.Executar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // Runs only on the insert path. It stores the GUID the procedure returned, so a second
            // Salvar call updates this row instead of inserting another.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = clsStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }

        /// <summary>
        /// Needs a non-blank ID in GUID format; a blank ID throws a translated
        /// CampoNaoPreenchido_Exception for "ID". Returns true when the procedure returned at least
        /// one row in its first table. On false, every field keeps its previous value.
        /// </summary>
        public bool Carregar()
        {
            CALTARIX.Stored_Procedure clsStored_Procedure;

            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); }

            clsStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsTipo_Movimento_Excecao_Fiscal_Carregar_ID");
            clsStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            try
            {
                myConexao.Carregar_Stored_Procedure(clsStored_Procedure);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // Fills fields only when a row exists, because _Carregar_Campos reads Rows[0] without
            // checking.
            if (clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsStored_Procedure.Retorno_DataSet);
            }
            bool retorno = clsStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after the fields are copied. Nothing keeps a reference to it
            // afterwards.
            clsStored_Procedure.Retorno_DataSet.Dispose();
            clsStored_Procedure = null;
            return retorno;
        }

        /// <summary>
        /// Copies the first row into the fields and sets myCarregado. Cached related objects are
        /// set to null next to their keys, so each getter reloads from the new key instead of
        /// returning an object from an earlier row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["mtex_pkey"].ToString();
            myMtex_moty_fkey = dsQry.Tables[0].Rows[0]["mtex_moty_fkey"].ToString();
            myTipo_Movimento = null;
            // The column read here is mtex_hifs_id, a different name from the @mtex_hifs_fkey
            // parameter Salvar sends.
            myMtex_hifs_fkey = dsQry.Tables[0].Rows[0]["mtex_hifs_id"].ToString();
            myExcecao_Fiscal = null;
            // Reverses the code mapping in Salvar. An exact, case-sensitive match is needed, so an
            // empty value (DBNull.ToString() gives "") or any unknown code becomes Dentro_Estado.
            // For example, "SP" gives SP_Sao_Paulo, but "sp" gives Dentro_Estado.
            if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "S")
            {
                myUF_Destino = eUF_Destino.Sempre;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "D")
            {
                myUF_Destino = eUF_Destino.Dentro_Estado;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "F")
            {
                myUF_Destino = eUF_Destino.Fora_Estado;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AC")
            {
                myUF_Destino = eUF_Destino.AC_Acre;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AL")
            {
                myUF_Destino = eUF_Destino.AL_Alagoas;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AP")
            {
                myUF_Destino = eUF_Destino.AP_Amapa;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "AM")
            {
                myUF_Destino = eUF_Destino.AM_Amazonas;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "BA")
            {
                myUF_Destino = eUF_Destino.BA_Bahia;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "CE")
            {
                myUF_Destino = eUF_Destino.CE_Ceara;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "DF")
            {
                myUF_Destino = eUF_Destino.DF_Distrito_Federal;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "ES")
            {
                myUF_Destino = eUF_Destino.ES_Espirito_Santo;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "GO")
            {
                myUF_Destino = eUF_Destino.GO_Goias;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MA")
            {
                myUF_Destino = eUF_Destino.MA_Maranhao;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MT")
            {
                myUF_Destino = eUF_Destino.MT_Mato_Grosso;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MS")
            {
                myUF_Destino = eUF_Destino.MS_Mato_Grosso_do_Sul;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "MG")
            {
                myUF_Destino = eUF_Destino.MG_Minas_Gerais;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PA")
            {
                myUF_Destino = eUF_Destino.PA_Para;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PB")
            {
                myUF_Destino = eUF_Destino.PB_Paraiba;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PR")
            {
                myUF_Destino = eUF_Destino.PR_Parana;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PE")
            {
                myUF_Destino = eUF_Destino.PE_Pernambuco;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "PI")
            {
                myUF_Destino = eUF_Destino.PI_Piaui;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RJ")
            {
                myUF_Destino = eUF_Destino.RJ_Rio_de_Janeiro;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RN")
            {
                myUF_Destino = eUF_Destino.RN_Rio_Grande_do_Norte;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RS")
            {
                myUF_Destino = eUF_Destino.RS_Rio_Grande_do_Sul;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RO")
            {
                myUF_Destino = eUF_Destino.RO_Rondonia;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "RR")
            {
                myUF_Destino = eUF_Destino.RR_Roraima;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "SC")
            {
                myUF_Destino = eUF_Destino.SC_Santa_Catarina;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "SE")
            {
                myUF_Destino = eUF_Destino.SE_Sergipe;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "TO")
            {
                myUF_Destino = eUF_Destino.TO_Tocantins;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "SP")
            {
                myUF_Destino = eUF_Destino.SP_Sao_Paulo;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_uf"].ToString() == "EX")
            {
                myUF_Destino = eUF_Destino.EX_Exterior;
            }
            else
            {
                myUF_Destino = eUF_Destino.Dentro_Estado;
            }

            // "I", "S" and "N" map back to the three eAplicacao_Ex values. Anything else,
            // including DBNull, gives Indiferente, and the same rule applies to mtex_cf and
            // mtex_pf below.
            if (dsQry.Tables[0].Rows[0]["mtex_sn"].ToString() == "I")
            {
                myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Indiferente;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_sn"].ToString() == "S")
            {
                myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Sim;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_sn"].ToString() == "N")
            {
                myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Nao;
            }
            else
            {
                myAplicar_Se_Destinatario_Simples_Nacional = eAplicacao_Ex.Indiferente;
            }

            if (dsQry.Tables[0].Rows[0]["mtex_cf"].ToString() == "I")
            {
                myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Indiferente;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_cf"].ToString() == "S")
            {
                myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Sim;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_cf"].ToString() == "N")
            {
                myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Nao;
            }
            else
            {
                myAplicar_Se_Destinatario_Nao_Contribuinte_ICMS = eAplicacao_Ex.Indiferente;
            }

            if (dsQry.Tables[0].Rows[0]["mtex_pf"].ToString() == "I")
            {
                myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Indiferente;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_pf"].ToString() == "S")
            {
                myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Sim;
            }
            else if (dsQry.Tables[0].Rows[0]["mtex_pf"].ToString() == "N")
            {
                myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Nao;
            }
            else
            {
                myAplicar_Se_Produto_Fabricado = eAplicacao_Ex.Indiferente;
            }

            // A DBNull branch reads back as "", so Filial returns null and a later Salvar writes
            // DBNull again.
            myMtex_filial = dsQry.Tables[0].Rows[0]["mtex_filial"].ToString();
            myFilial = null;

            myNCM = dsQry.Tables[0].Rows[0]["mtex_ncm"].ToString();
            // Origin follows the same round trip: DBNull becomes "", the getter returns null, and
            // Salvar writes DBNull.
            myMtex_origem = dsQry.Tables[0].Rows[0]["mtex_origem"].ToString();
            myCST_ICMS_Origem = null;
            myDiferenciador_Fiscal = dsQry.Tables[0].Rows[0]["mtex_diferenciador_fiscal"].ToString();
        }

        /// <summary>
        /// The database stores the text codes from Salvar, not these integers. A new member
        /// therefore needs its own branch in both Salvar and _Carregar_Campos, or Salvar writes it
        /// as "D" and it reads back as Dentro_Estado.
        /// </summary>
        public enum eUF_Destino
        {
            Sempre = 0,
            Dentro_Estado = 1,
            Fora_Estado = 2,
            AC_Acre = 3,
            AL_Alagoas = 4,
            AP_Amapa = 5,
            AM_Amazonas = 6,
            BA_Bahia = 7,
            CE_Ceara = 8,
            DF_Distrito_Federal = 9,
            ES_Espirito_Santo = 10,
            GO_Goias = 11,
            MA_Maranhao = 12,
            MT_Mato_Grosso = 13,
            MS_Mato_Grosso_do_Sul = 14,
            MG_Minas_Gerais = 15,
            PA_Para = 16,
            PB_Paraiba = 17,
            PR_Parana = 18,
            PE_Pernambuco = 19,
            PI_Piaui = 20,
            RJ_Rio_de_Janeiro = 21,
            RS_Rio_Grande_do_Sul = 22,
            RN_Rio_Grande_do_Norte = 23,
            RO_Rondonia = 24,
            RR_Roraima = 25,
            SC_Santa_Catarina = 26,
            SE_Sergipe = 27,
            SP_Sao_Paulo = 28,
            TO_Tocantins = 29,
            EX_Exterior = 30
        }

        /// <summary>
        /// Three-state filter stored as "I", "S" or "N". Indiferente is the default on both save
        /// and load.
        /// </summary>
        public enum eAplicacao_Ex
        {
            Indiferente = 0,
            Sim = 1,
            Nao = 2
        }

    }
}
