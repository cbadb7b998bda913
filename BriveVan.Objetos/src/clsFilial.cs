/*
 * Loads, saves and lists branch (site) records through stored procedures. Carregar runs a load
 * procedure, and _Carregar copies the first returned row into the scalar properties, the owned
 * address and accountant objects, the tax settings and ten extension slots. Salvar sends those
 * values back through an insert or update procedure, then an extension procedure, inside one
 * transaction on the shared connection. The default warehouse, default cost center and fiscal
 * exception are kept only as keys and are loaded on first access. ID must be filled before
 * Carregar or Atualizar_Logotipo is called, and a blank ID makes Salvar insert a new record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using CALTARIX;
using static CALTARIX.ConexaoSqlClient;
using EX = CALTARIX.Exceptions;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;
using CALTARIX.ORM.MetaDados;
using System.Drawing.Imaging;
using CALTARIX.SPED;

namespace BriveVan.Objetos
{
    #region "Atributos da Classe"

    /// <summary>
    ///     Atributos da classe
    /// </summary>
    [MetaDados_Tabela("Site")]
    public class clsFilial : ClasseBase
    {
        /// <summary>
        /// SQL type text for the branch ID column, exposed as a public constant for other code.
        /// </summary>
        public const string cntID_Tipo_Dados = "VARCHAR(3)";
        /// <summary>
        /// Number of extension slots. Salvar and _Carregar both loop from 1 to this value and build
        /// two-digit names such as siext_varchar_01 through siext_varchar_10, so changing it
        /// requires matching procedure parameters and result columns.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 10;

        /// <summary>
        /// Stays Desconhecido (0) until a load sets it; Salvar sends NULL for both regime
        /// parameters while it holds that value.
        /// </summary>
        private eCodigo_Regime_Tributario myRegime_Tributario;

        /// <summary>
        /// Holds the trimmed state text from the last load; Salvar reads the state from
        /// myEndereco.UF instead, so this value is not written back.
        /// </summary>
        private string mySite_stat = string.Empty;
        /// <summary>
        /// Holds the trimmed city name from the last load; Salvar takes the city from
        /// myEndereco.Cidade_Nome instead.
        /// </summary>
        private string mySite_city = string.Empty;
        /// <summary>
        /// Key of the default cost center. It is filled with digits only by _Carregar or copied by
        /// the Centro_Custo_Padrao setter, and an empty value makes the getter return null.
        /// </summary>
        private string mySite_default_acco_fkey = string.Empty;
        /// <summary>
        /// Key of the default warehouse; an empty value means no warehouse, so Almoxarifado_Padrao
        /// returns null.
        /// </summary>
        private string mySite_almx_padrao = string.Empty;
        /// <summary>
        /// Created by every constructor with the same session and connection, then filled in place
        /// by _Carregar and read field by field by Salvar.
        /// </summary>
        private clsEndereco myEndereco;
        /// <summary>
        /// Created by every constructor and filled in place; Salvar flattens its fields and its
        /// address into the site_contador_* parameters.
        /// </summary>
        private clsContabilista myContabilista;
        /// <summary>
        /// Cache for the lazy getter; null means not loaded yet.
        /// </summary>
        private clsCentro_Custo_Receita myCentro_Custo_Padrao;
        /// <summary>
        /// Decoded logo from the last load; null when the column is NULL or the bytes cannot be
        /// converted.
        /// </summary>
        private Image myLogotipo;
        private clsAlmoxarifado myAlmoxarifado_Padrao;
        /// <summary>
        /// ISSQN rate; _Carregar overwrites it only when the column is not blank, so a reload with
        /// a blank value keeps the previous rate.
        /// </summary>
        private decimal myAliquota_Issqn;
        /// <summary>
        /// Cache for the lazy getter, cleared by every _Carregar so the new key is loaded on next
        /// access.
        /// </summary>
        private clsExcecao_Fiscal myExcecao_Fiscal;



        public string Almoxarifado_Padrao_ID { get { return mySite_almx_padrao; } }

        /// <summary>
        /// Loads the warehouse on first access and caches it. When the shared connection is open
        /// the object reuses it; otherwise the object gets its own connection from the connection
        /// string, loads through it, and closes it. The cached instance is returned until _Carregar
        /// clears it.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Padrao
        {
            get
            {
                if (myAlmoxarifado_Padrao == null)
                {
                    if (mySite_almx_padrao != string.Empty)
                    {
                        if (base.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAlmoxarifado_Padrao = new clsAlmoxarifado(mySessao,myConexao);
                            myAlmoxarifado_Padrao.Pkey = mySite_almx_padrao;
                            myAlmoxarifado_Padrao.Carregar();
                        }
                        else
                        {
                            myAlmoxarifado_Padrao = new clsAlmoxarifado(mySessao,myConexao.String_Conexao);
                            myAlmoxarifado_Padrao.Pkey = mySite_almx_padrao;
                            myAlmoxarifado_Padrao.Carregar();

                            // Closes only the temporary connection created for this lookup,
                            // leaving the shared connection untouched.
                            myAlmoxarifado_Padrao.Conexao.Fechar();
                        }
                    }
                }

                return myAlmoxarifado_Padrao;
            }
        }

       
        public string Email { get; set; } = string.Empty;

        public string Site { get; set; } = string.Empty;

        public string FAX { get; set; } = string.Empty;

        public string Telefone { get; set; } = string.Empty;

        public string CNAE { get; set; } = string.Empty;

        public string IM { get; set; } = string.Empty;

        public string IE { get; set; } = string.Empty;

        public string CNPJ { get; set; } = string.Empty;

        [MetaDados_Coluna("site_desc", eTipoColuna.Texto, 60)]
        public string Razao_Social { get; set; } = string.Empty;

        [MetaDados_Coluna("site_alia", eTipoColuna.Texto, 40)]
        public string Fantasia { get; set; } = string.Empty;

        /// <summary>
        /// A blank ID sends Salvar down the insert path and makes Carregar and Atualizar_Logotipo
        /// throw; Codigo_Fantasia_CNPJ parses it as an integer.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Reflects the logo from the last load; Atualizar_Logotipo writes the database without
        /// changing this value.
        /// </summary>
        public Image Logotipo { get { return myLogotipo; } }

        public decimal Aliquota_Simples_Nacional { get; set; }

        /// <summary>
        /// Uses the same lazy load as Almoxarifado_Padrao, keyed by the cost center key. The setter
        /// reads value.ID, so it needs a non-null value, and it replaces both the cache and the
        /// key.
        /// </summary>
        public clsCentro_Custo_Receita Centro_Custo_Padrao
        {
            get
            {
                if (myCentro_Custo_Padrao == null)
                {
                    if (mySite_default_acco_fkey != string.Empty)
                    {
                        if (base.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCentro_Custo_Padrao = new clsCentro_Custo_Receita(mySessao,myConexao);
                            myCentro_Custo_Padrao.ID = mySite_default_acco_fkey;
                            myCentro_Custo_Padrao.Carregar();
                        }
                        else
                        {
                            myCentro_Custo_Padrao = new clsCentro_Custo_Receita(mySessao,myConexao.String_Conexao);
                            myCentro_Custo_Padrao.ID = mySite_default_acco_fkey;
                            myCentro_Custo_Padrao.Carregar();

                            myCentro_Custo_Padrao.Conexao.Fechar();
                        }
                    }
                }
                return myCentro_Custo_Padrao;
            }

            set
            {
                myCentro_Custo_Padrao = value;

                mySite_default_acco_fkey = myCentro_Custo_Padrao.ID;
            }
        }

        /// <summary>
        /// Read-only reference; callers edit the accountant's fields in place before calling
        /// Salvar.
        /// </summary>
        public clsContabilista Contabilista { get { return myContabilista; } }

        public clsEndereco Endereco
        {
            get
            {
                return myEndereco;
            }
            set
            {
                myEndereco = value;
            }

        }

        #endregion

        /// <summary>
        ///     Código fantasia para utilizar no combo de seleção de matriz/filial.
        ///     Exemplo: 1 - Nome Fantasia [00.000.000/0000-00]
        /// </summary>
        public string Codigo_Fantasia_CNPJ
        {
            // int.Parse drops leading zeros, so ID "001" with Fantasia "Loja" gives "1 - Loja
            // [...]" with the formatted CNPJ inside the brackets. A blank or non-numeric ID throws
            // FormatException.
            get { return $"{int.Parse(ID).ToString()} - {Fantasia} [{CNPJ.CALTARIX_Formatar_CNPJ_CPF()}]"; }
        }

        public eCodigo_Regime_Tributario Regime_Tributario
        {
            get { return myRegime_Tributario; }

            set { myRegime_Tributario = value; }
        }

        public decimal Aliquota_PIS { get; set; }
        public decimal Aliquota_COFINS { get; set; }

        public bool Aproveita_Credito_ICMS { get; set; }

        public bool Aproveita_Credito_IPI { get; set; }

        public bool Aproveita_Credito_PIS { get; set; }

        public bool Aproveita_Credito_COFINS { get; set; }

        public decimal Aliquota_Lei_Transparencia { get; set; }

        /// <summary>
        /// Key of the fiscal exception. It counts as absent when null or whitespace, while the
        /// warehouse key is checked only against the empty string.
        /// </summary>
        private string mySite_hifs_id = string.Empty;

        public string Excecao_Fiscal_ID { get { return mySite_hifs_id; } }

        /// <summary>
        /// Lazily loads and caches the fiscal exception with the same open-or-temporary connection
        /// pattern. The setter accepts null and then clears the key to empty.
        /// </summary>
        public clsExcecao_Fiscal Excecao_Fiscal
        {
            get
            {
                if (myExcecao_Fiscal == null)
                {
                    if (!mySite_hifs_id.IsNullOrWhiteSpace())
                    {
                        if (base.myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myExcecao_Fiscal = new clsExcecao_Fiscal(mySessao,myConexao);
                            myExcecao_Fiscal.ID = mySite_hifs_id;
                            myExcecao_Fiscal.Carregar();
                        }
                        else
                        {
                            myExcecao_Fiscal = new clsExcecao_Fiscal(mySessao, myConexao.String_Conexao);

                            myExcecao_Fiscal.ID = mySite_hifs_id;
                            myExcecao_Fiscal.Carregar();

                            myExcecao_Fiscal.Conexao.Fechar();
                        }
                    }
                }

                return myExcecao_Fiscal;
            }

            set
            {
                myExcecao_Fiscal = value;

                if (value != null)
                {
                    mySite_hifs_id = myExcecao_Fiscal.ID;
                }
                else
                {
                    mySite_hifs_id = string.Empty;
                }
            }
        }

        public decimal Aliquota_ISSQN
        {
            get { return myAliquota_Issqn; }
            set { myAliquota_Issqn = value; }
        }

        /// <summary>
        /// _Carregar replaces this with a new instance on each load, so references held by callers
        /// stop reflecting the entity afterwards.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// The numeric values are the codes stored as text in site_cod_reg_trib: Salvar writes
        /// ((int)value).ToString(), so Regime_Normal becomes "3", and _Carregar maps "1", "2" and
        /// "3" back, treating anything else as Desconhecido.
        /// </summary>
        public enum eCodigo_Regime_Tributario
        {
            Desconhecido = 0,
            
            Simples_Nacional = 1,
            
            Simples_Nacional_Excesso_Receita = 2,
            
            Regime_Normal = 3
        }

        #region "Construtores da Classe"
        /// <summary>
        ///     Construtor para classe que serve apenas para setar o objeto da Sessao, quando se trata de instancia
        ///     cuja classe chama apenas metodos que usem conexoes diferentes e que portanto nao necessitam de nenhum
        ///     objeto de conexao na sua instanciacao.
        /// </summary>
        /// <param name="objSessao"></param>
        public clsFilial() : this((clsSessao)null) { }
        /// <summary>
        /// The parameterless constructor chains here with a null session; the owned address and
        /// accountant get whatever connection the base constructor set in myConexao.
        /// </summary>
        public clsFilial(clsSessao objSessao) : base(objSessao)
        {
            myEndereco = new clsEndereco(objSessao, myConexao);

            myContabilista = new clsContabilista(objSessao, myConexao);
        }
        #endregion

        /// <summary>
        ///     Construtor para classe que cria sua propria conexao com base na string informada.
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsFilial(clsSessao objSessao, string sString_Conexao) :base(objSessao, sString_Conexao)
        {
            // Both owned objects share the connection that the base built from the connection
            // string, so their own lookups run on it.
            myEndereco = new clsEndereco(objSessao, base.myConexao);

            myContabilista = new clsContabilista(objSessao, base.myConexao);
        }

        /// <summary>
        ///     Construtor para classe que utiliza o objeto de conexao informado.
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsFilial(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            // Owned objects receive the caller's connection directly, so every lookup they do
            // shares it.
            myEndereco = new clsEndereco(objSessao, objConexao);

            myContabilista = new clsContabilista(objSessao, objConexao);
        }

        #region "Métodos Públicos"
        /// <summary>
        /// Builds the insert or update call from the current property values, runs it and the
        /// extension procedure in one transaction, and rolls back and rethrows a translated
        /// exception on any failure. On insert, the int return value becomes the new ID.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsFilial_Salvar_Inserir");

                // The procedure returns the new key as an int, which becomes ID as its string
                // form, for example 7 becomes "7".
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsFilial_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@site_code", SqlDbType.Char, ID, false);
            }

            objSP.Adicionar_Parametro("@site_desc", SqlDbType.VarChar, Razao_Social, false);
            objSP.Adicionar_Parametro("@site_alia", SqlDbType.VarChar,Fantasia, false);
            objSP.Adicionar_Parametro("@site_docu_01", SqlDbType.VarChar, CNPJ, false);
            objSP.Adicionar_Parametro("@site_docu_02", SqlDbType.VarChar, IE, false);
            objSP.Adicionar_Parametro("@site_docu_03", SqlDbType.VarChar, IM, false);
            objSP.Adicionar_Parametro("@site_addr", SqlDbType.VarChar, myEndereco.Logradouro, false);
            objSP.Adicionar_Parametro("@site_numb", SqlDbType.VarChar, myEndereco.Numero, false);
            objSP.Adicionar_Parametro("@site_comp", SqlDbType.VarChar, myEndereco.Complemento, false);
            objSP.Adicionar_Parametro("@site_zip", SqlDbType.VarChar, myEndereco.CEP, false);
            objSP.Adicionar_Parametro("@site_neib", SqlDbType.VarChar, myEndereco.Bairro, false);
            objSP.Adicionar_Parametro("@site_city", SqlDbType.VarChar, myEndereco.Cidade_Nome, false);
            objSP.Adicionar_Parametro("@site_stat", SqlDbType.VarChar, myEndereco.UF, false);
            // Needs myEndereco.Cidade and its Pais to be set; after _Carregar they always are,
            // either loaded for Brazil or built from the stored country name.
            objSP.Adicionar_Parametro("@site_coun", SqlDbType.VarChar, myEndereco.Cidade.Pais.Nome, false);
            objSP.Adicionar_Parametro("@site_phon", SqlDbType.VarChar, Telefone, false);
            objSP.Adicionar_Parametro("@site_fax", SqlDbType.VarChar, FAX, false);
            objSP.Adicionar_Parametro("@site_inet_addr", SqlDbType.VarChar, Site, false);
            objSP.Adicionar_Parametro("@site_inet_mail", SqlDbType.VarChar, Email, false);
            objSP.Adicionar_Parametro("@site_memo", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@site_cnae", SqlDbType.VarChar, CNAE, false);
            objSP.Adicionar_Parametro("@site_contador_nome", SqlDbType.VarChar, myContabilista.Nome, false);
            objSP.Adicionar_Parametro("@site_contador_cpf", SqlDbType.VarChar, myContabilista.CPF, false);
            objSP.Adicionar_Parametro("@site_contador_crc", SqlDbType.VarChar, myContabilista.CRC, false);
            objSP.Adicionar_Parametro("@site_contador_cnpj_escritorio", SqlDbType.VarChar, myContabilista.CNPJ, false);
            objSP.Adicionar_Parametro("@site_contador_cep", SqlDbType.VarChar, myContabilista.Endereco.CEP, false);
            objSP.Adicionar_Parametro("@site_contador_endereco", SqlDbType.VarChar, myContabilista.Endereco.Logradouro, false);
            objSP.Adicionar_Parametro("@site_contador_numero", SqlDbType.VarChar, myContabilista.Endereco.Numero, false);
            objSP.Adicionar_Parametro("@site_contador_complemento", SqlDbType.VarChar, myContabilista.Endereco.Complemento, false);
            objSP.Adicionar_Parametro("@site_contador_bairro", SqlDbType.VarChar, myContabilista.Endereco.Bairro, false);
            objSP.Adicionar_Parametro("@site_contador_fone", SqlDbType.VarChar, myContabilista.Fone, false);
            objSP.Adicionar_Parametro("@site_contador_fax", SqlDbType.VarChar, myContabilista.FAX, false);
            objSP.Adicionar_Parametro("@site_contador_email", SqlDbType.VarChar, myContabilista.Email, false);
            objSP.Adicionar_Parametro("@site_contador_cidade", SqlDbType.VarChar, myContabilista.Endereco.Cidade_Nome, false);
            objSP.Adicionar_Parametro("@site_contador_uf", SqlDbType.VarChar, myContabilista.Endereco.UF, false);

            // Desconhecido sends NULL for both columns. Otherwise the code goes as text, and
            // icms_simples is true for regimes 1 and 2 and false for 3; for example,
            // Simples_Nacional_Excesso_Receita sends "2" and true.
            if (myRegime_Tributario == eCodigo_Regime_Tributario.Desconhecido)
            {
                objSP.Adicionar_Parametro("@site_cod_reg_trib", SqlDbType.Char, DBNull.Value, false);

                objSP.Adicionar_Parametro("@site_icms_simples", SqlDbType.Bit, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@site_cod_reg_trib", SqlDbType.Char, 
                    ((int)myRegime_Tributario).ToString(), false);

                objSP.Adicionar_Parametro("@site_icms_simples", SqlDbType.Bit, 
                    (myRegime_Tributario != eCodigo_Regime_Tributario.Regime_Normal), false);
            }

            objSP.Adicionar_Parametro("@site_aproveita_cred_icms", SqlDbType.Bit, Aproveita_Credito_ICMS, false);
            objSP.Adicionar_Parametro("@site_aproveita_cred_ipi", SqlDbType.Bit, Aproveita_Credito_IPI, false);
            objSP.Adicionar_Parametro("@site_aproveita_cred_pis", SqlDbType.Bit, Aproveita_Credito_PIS, false);
            objSP.Adicionar_Parametro("@site_aproveita_cred_cofins", SqlDbType.Bit, Aproveita_Credito_COFINS, false);
            objSP.Adicionar_Parametro("@site_aliquota_pis", SqlDbType.Decimal, Aliquota_PIS, false);
            objSP.Adicionar_Parametro("@site_aliquota_cofins", SqlDbType.Decimal, Aliquota_COFINS, false);
            objSP.Adicionar_Parametro("@site_aliquota_transparencia", SqlDbType.Decimal, Aliquota_Lei_Transparencia, false);

            try
            {
                // Both procedures run inside this transaction, so a failure in the extension call
                // also undoes the insert or update.
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(objSP);

                // The new ID must be known before the extension procedure, which keys its row by
                // it.
                if (ID.IsNullOrWhiteSpace())
                {
                    ID = objSP.Retorno_Valor.ToString();
                }

                // objSP is replaced here, so from this point it refers to the extension call, not
                // the insert.
                objSP = new Stored_Procedure("sp_clsFilial_Salvar_Inserir_Extensao");

                objSP.Adicionar_Parametro("siext_site", SqlDbType.Char, ID, false);

                // For i = 3 this adds siext_varchar_03, siext_datetime_03 and siext_numeric_03.
                // DateTime.MinValue marks an empty date and is sent as NULL, matching how
                // _Carregar reads NULL back.
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    objSP.Adicionar_Parametro($"siext_varchar_{i:00}", SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);

                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i).Equals(DateTime.MinValue))
                    {
                        objSP.Adicionar_Parametro($"siext_datetime_{i:00}", SqlDbType.DateTime, DBNull.Value, false);
                    }
                    else
                    {
                        objSP.Adicionar_Parametro($"siext_datetime_{i:00}", SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    }

                    objSP.Adicionar_Parametro($"siext_numeric_{i:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                }

                myConexao.Executar_Stored_Procedure(objSP);

                myConexao.Transacao_Commit();
            }
            catch (Exception ex)
            {
                // ID keeps any value already taken from the insert return, so a later Salvar on
                // this instance takes the update path.
                myConexao.Transacao_Rollback();

                throw EX.Erros.Traduzir_Erro(ex);
            }

            if (ID.IsNullOrWhiteSpace())
            {
                ID = objSP.Retorno_Valor.ToString();

                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when the load procedure returns at least one row and copies that row into
        /// the object. It returns false, leaving fields unchanged, when no row is found, and throws
        /// a translated CampoNaoPreenchido exception when ID is blank.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw EX.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsFilial_Carregar_ID");

                objSP.Adicionar_Parametro("@site", SqlDbType.Char, ID, false);

                try
                {
                    myConexao.Carregar_Stored_Procedure(objSP);
                }
                catch (Exception ex)
                {
                    throw EX.Erros.Traduzir_Erro(ex);
                }

                // Only the first row is read, even if the procedure returns more than one.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar(objSP.Retorno_DataSet); }

                bool Retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

                objSP.Retorno_DataSet.Dispose();
                objSP = null;
                return Retorno;
            }
        }

        /// <summary>
        /// Copies row 0 into the object. Documents, phones, CEPs and CRC are reduced to digits,
        /// CNPJs go through Limpar_CNPJ_CPF, and most text fields are trimmed. The UF, city and
        /// parameter lookups run further queries on the same connection, so it must be usable here.
        /// </summary>
        private void _Carregar(DataSet dsQry)
        {
            myCarregado = true;
            // ID is taken from site_site untrimmed, replacing the value used to query.
            ID = dsQry.Tables[0].Rows[0]["site_site"].ToString();
            Razao_Social = dsQry.Tables[0].Rows[0]["site_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[0].Rows[0]["site_alia"].ToString().Trim();
            mySite_stat = dsQry.Tables[0].Rows[0]["site_stat"].ToString().Trim();
            mySite_city = dsQry.Tables[0].Rows[0]["site_city"].ToString().Trim();

            CNPJ = Documentos.Limpar_CNPJ_CPF(dsQry.Tables[0].Rows[0]["site_docu_01"].ToString());

            IE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_docu_02"].ToString());
            IM = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_docu_03"].ToString());
            
            CNAE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_cnae"].ToString());

            // Blank or NULL text maps to Desconhecido, "1" to "3" map to the matching members, and
            // any other code also falls back to Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString()))
            {
                Regime_Tributario = eCodigo_Regime_Tributario.Desconhecido;
            }
            else
            {
                if (dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString() == "1")
                {
                    Regime_Tributario = eCodigo_Regime_Tributario.Simples_Nacional;
                }
                else
                {
                    if (dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString() == "2")
                    {
                        Regime_Tributario = eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita;
                    }
                    else
                    {
                        if (dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString() == "3")
                        {
                            Regime_Tributario = eCodigo_Regime_Tributario.Regime_Normal;
                        }
                        else
                        {
                            Regime_Tributario = eCodigo_Regime_Tributario.Desconhecido;
                        }
                    }
                }
            }


            myEndereco.Logradouro = dsQry.Tables[0].Rows[0]["site_addr"].ToString().Trim();
            myEndereco.Numero = dsQry.Tables[0].Rows[0]["site_numb"].ToString().Trim();
            myEndereco.Complemento = dsQry.Tables[0].Rows[0]["site_comp"].ToString().Trim();

            myEndereco.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_zip"].ToString());
            
            myEndereco.Bairro = dsQry.Tables[0].Rows[0]["site_neib"].ToString().Trim();

            // The state is loaded by its untrimmed abbreviation from the row, on the shared
            // connection.
            clsUF objUF = new clsUF(mySessao,myConexao);
            objUF.Sigla = dsQry.Tables[0].Rows[0]["site_stat"].ToString();
            objUF.Carregar();

            clsCidade objCidade = new clsCidade(mySessao,myConexao);
            objCidade.Nome = dsQry.Tables[0].Rows[0]["site_city"].ToString().Trim();
            objCidade.UF = objUF;
            // The city is looked up only when the country is "BRASIL", compared without regard to
            // case. Any other country keeps just the city name and a new Pais holding the stored
            // name, which Salvar sends back as @site_coun.
            if (dsQry.Tables[0].Rows[0]["site_coun"].ToString().ToUpper() == "BRASIL")
            {
                objCidade.Carregar();
            }
            else
            {
                objCidade.Pais = new clsPais(mySessao);
                objCidade.Pais.Nome = dsQry.Tables[0].Rows[0]["site_coun"].ToString();
            }

            myEndereco.Cidade = objCidade;

            Telefone = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_phon"].ToString());
            FAX = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_fax"].ToString());

            Email = dsQry.Tables[0].Rows[0]["site_inet_mail"].ToString().Trim();
            Site = dsQry.Tables[0].Rows[0]["site_inet_addr"].ToString().Trim();
            Observacoes = dsQry.Tables[0].Rows[0]["site_memo"].ToString().Trim();

            myContabilista.Nome = dsQry.Tables[0].Rows[0]["site_contador_nome"].ToString().Trim();
            myContabilista.CPF= Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_cpf"].ToString());
            myContabilista.CRC = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_crc"].ToString());
            myContabilista.CNPJ = Documentos.Limpar_CNPJ_CPF(dsQry.Tables[0].Rows[0]["site_contador_cnpj_escritorio"].ToString());

            myContabilista.Fone = dsQry.Tables[0].Rows[0]["site_contador_fone"].ToString().Trim();
            myContabilista.FAX = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_fax"].ToString());
            myContabilista.Email = dsQry.Tables[0].Rows[0]["site_contador_email"].ToString().Trim();
            myContabilista.Endereco.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_cep"].ToString());
            myContabilista.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["site_contador_endereco"].ToString().Trim();
            myContabilista.Endereco.Numero = dsQry.Tables[0].Rows[0]["site_contador_numero"].ToString().Trim();
            myContabilista.Endereco.Complemento = dsQry.Tables[0].Rows[0]["site_contador_complemento"].ToString().Trim();
            myContabilista.Endereco.Bairro = dsQry.Tables[0].Rows[0]["site_contador_bairro"].ToString().Trim();

            // The accountant's UF and city are loaded only when their columns are not blank;
            // otherwise empty objects are assigned, so Endereco.Cidade is still not null.
            clsUF objUF_Contabilista = new clsUF(mySessao, myConexao);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["site_contador_uf"].ToString()))
            {
                objUF_Contabilista.Sigla = dsQry.Tables[0].Rows[0]["site_contador_uf"].ToString().Trim();
                objUF_Contabilista.Carregar();
            }

            clsCidade objCidade_Contabilista = new clsCidade(mySessao, myConexao);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["site_contador_cidade"].ToString()))
            {
                objCidade_Contabilista.Nome = dsQry.Tables[0].Rows[0]["site_contador_cidade"].ToString().Trim();
                objCidade_Contabilista.UF = objUF_Contabilista;
                objCidade_Contabilista.Carregar();
            }

            myContabilista.Endereco.Cidade = objCidade_Contabilista;

            // Keeps digits only; the cost center cache is not cleared here, so an already loaded
            // cost center stays cached.
            mySite_default_acco_fkey = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_default_acco_fkey"].ToString());

            // Looks up the parameter twice with this branch as context; a blank value gives zero,
            // and any other text must convert to decimal or the load throws.
            if (!clsParametro.Pegar(myConexao, "@@SIMPLES_TRANSF_CRED_ICMS_ALIQ", this).Valor.IsNullOrWhiteSpace())
            {
                Aliquota_Simples_Nacional = Convert.ToDecimal(clsParametro.Pegar(myConexao, "@@SIMPLES_TRANSF_CRED_ICMS_ALIQ", this).Valor);
            }
            else
            {
                Aliquota_Simples_Nacional = decimal.Zero;
            }

            // A NULL logo clears the image, and conversion errors are swallowed so a corrupt logo
            // does not stop the load.
            if (dsQry.Tables[0].Rows[0]["site_logo"].Equals(DBNull.Value))
            {
                myLogotipo = null;
            }
            else
            {
                try
                {
                    myLogotipo = Imagens.Converter(dsQry.Tables[0].Rows[0]["site_logo"] as byte[]);
                }
                catch (Exception)
                {
                    myLogotipo = null;
                }
            }

            // Clearing the cache makes the next Almoxarifado_Padrao access load the warehouse for
            // the new key.
            mySite_almx_padrao = dsQry.Tables[0].Rows[0]["site_almx_padrao"].ToString();
            myAlmoxarifado_Padrao = null;

            // Convert.ToDecimal throws on DBNull, so these two columns must hold values for the
            // load to succeed.
            Aliquota_PIS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["site_aliquota_pis"]);
            Aliquota_COFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["site_aliquota_cofins"]);

            DataRow objDR = dsQry.Tables[0].Rows[0];

            // Each flag is false when its column is missing from the result or is NULL, so results
            // without these columns still load.
            Aproveita_Credito_ICMS = 
                ((objDR.Table.Columns.Contains("site_aproveita_cred_icms") && objDR["site_aproveita_cred_icms"] != DBNull.Value) && 
                Convert.ToBoolean(objDR["site_aproveita_cred_icms"]));

            Aproveita_Credito_IPI =
                ((objDR.Table.Columns.Contains("site_aproveita_cred_ipi") && objDR["site_aproveita_cred_ipi"] != DBNull.Value) &&
                Convert.ToBoolean(objDR["site_aproveita_cred_ipi"]));

            Aproveita_Credito_PIS =
                ((objDR.Table.Columns.Contains("site_aproveita_cred_pis") && objDR["site_aproveita_cred_pis"] != DBNull.Value) &&
                Convert.ToBoolean(objDR["site_aproveita_cred_pis"]));

            Aproveita_Credito_COFINS =
                ((objDR.Table.Columns.Contains("site_aproveita_cred_cofins") && objDR["site_aproveita_cred_cofins"] != DBNull.Value) &&
                Convert.ToBoolean(objDR["site_aproveita_cred_cofins"]));

            // Zero when the column is missing or NULL.
            Aliquota_Lei_Transparencia =
                (objDR.Table.Columns.Contains("site_aliquota_transparencia") && objDR["site_aliquota_transparencia"] != DBNull.Value) ?
                Convert.ToDecimal(objDR["site_aliquota_transparencia"]) : decimal.Zero;

            mySite_hifs_id = dsQry.Tables[0].Rows[0]["site_hifs_id"].ToString();
            myExcecao_Fiscal = null;

            // Loaded only when the column text is not blank; otherwise myAliquota_Issqn keeps its
            // prior value.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["site_aliquota_issqn"].ToString()))
            {
                myAliquota_Issqn = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["site_aliquota_issqn"]);
            }

            // For each slot, NULL dates become DateTime.MinValue and NULL numbers become zero. The
            // text is set twice, and the second assignment leaves the untrimmed column text, or
            // empty for NULL, as the final value.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][$"siext_varchar_{i:00}"].ToString().Trim());

                if (!dsQry.Tables[0].Rows[0][$"siext_datetime_{i:00}"].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"siext_datetime_{i:00}"]));
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
                }

                if (!dsQry.Tables[0].Rows[0][$"siext_numeric_{i:00}"].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"siext_numeric_{i:00}"]));
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, decimal.Zero);
                }

                if (!dsQry.Tables[0].Rows[0][$"siext_varchar_{i:00}"].Equals(DBNull.Value))
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][$"siext_varchar_{i:00}"].ToString());
                }
                else
                {
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, string.Empty);
                }
            }
        }

        /// <summary>
        /// Writes or clears the stored logo for the current ID in one procedure call, without the
        /// transaction or error translation used by Salvar. A null image sends NULL, and otherwise
        /// the image is encoded in the given format before sending.
        /// </summary>
        public void Atualizar_Logotipo(ImageFormat Formato, Image objLogotipo)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw EX.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            else
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsFilial_Atualizar_Logotipo");
                objSP.Adicionar_Parametro("@site_pkey", SqlDbType.Char, ID,false);

                if (objLogotipo == null)
                {
                    objSP.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, DBNull.Value, false);
                }
                else
                {
                    byte[] ImgBytes = Imagens.Converter(objLogotipo, Formato);
          
                    objSP.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, ImgBytes, false);
                }

                myConexao.Executar_Stored_Procedure(objSP);

                objSP = null;
            }
        }

        /// <summary>
        /// Lists branches on this instance's own connection and session.
        /// </summary>
        public List<clsFilial> Pegar_Filiais()
        {
            return Pegar_Filiais(myConexao, mySessao);
        }

        /// <summary>
        /// Reads the branch keys with one procedure call, then builds and loads each branch with
        /// its own Carregar, so every branch costs a further load plus its lookups. All of them
        /// share objConexao, and the session may be null.
        /// </summary>
        public static List<clsFilial> Pegar_Filiais(ConexaoSqlClient objConexao, clsSessao objSessao = null)
        {
            List<clsFilial> lstFiliais = new List<clsFilial>();

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsFilial_Pegar_Filiais");

            objConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow objDataRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsFilial FilialAtual = new clsFilial(objSessao, objConexao)
                {
                    ID = objDataRow["site_site"].ToString()
                };

                // The return value is ignored, so a key with no loadable row is still added with
                // only its ID filled.
                FilialAtual.Carregar();

                lstFiliais.Add(FilialAtual);
            }

            return lstFiliais;
        }
        #endregion
    }
}
