/*
 * Maps one branch record of the Site table to an object and back, through stored procedures on the
 * connection inherited from ClasseBase. Carregar fetches one row by ID and hands it to _Carregar,
 * which fills the scalar fields, the address and accountant sub-objects, tax rates, the logo and
 * ten extension slots. Salvar writes the same fields back inside a transaction, inserting when ID
 * is blank and updating otherwise, then rewrites the extension slots. The default warehouse, cost
 * centre and fiscal exception are kept only as keys after a load, and their property getters fetch
 * them on first read. Pegar_Filiais builds the list by loading, one at a time, each branch that
 * the listing procedure returns.
 */
using EVRANO;
using EVRANO.Funcoes;
using EVRANO.ORM.MetaDados;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace BriveVan.Objetos
{
    [MetaDados_Tabela("Site")]
    public class clsFilial : ClasseBase
    {
        /// <summary>
        /// Values match the codes read from site_cod_reg_trib in _Carregar: the texts "1", "2" and
        /// "3" map to the three known regimes, and blank or any other text maps to Desconhecido
        /// (0).
        /// </summary>
        public enum eCodigo_Regime_Tributario
        {
            Desconhecido = 0,
            Simples_Nacional = 1,
            Simples_Nacional_Excesso_Receita = 2,
            Regime_Normal = 3
        }

        public const string cntID_Tipo_Dados = "VARCHAR(3)";
        private string mySite_stat = string.Empty;
        private string mySite_city = string.Empty;
        /// <summary>
        /// Stays Desconhecido until _Carregar or the Regime_Tributario setter assigns a regime.
        /// </summary>
        private clsFilial.eCodigo_Regime_Tributario myRegime_Tributario = clsFilial.eCodigo_Regime_Tributario.Desconhecido;
        private clsEndereco myEndereco = null;
        private clsContabilista myContabilista = null;
        /// <summary>
        /// Cached related objects and their keys. _Carregar fills the key strings, and each object
        /// stays null until its getter loads it on first access.
        /// </summary>
        private clsCentro_Custo_Receita myCentro_Custo_Padrao = null;
        private string mySite_default_acco_fkey = string.Empty;
        private string mySite_almx_padrao = string.Empty;
        /// <summary>
        /// _Carregar only overwrites this when site_aliquota_issqn is not blank, so a blank column
        /// leaves the value the object already held.
        /// </summary>
        private double myAliquota_Issqn = 0.0d;
        /// <summary>
        /// Number of extension slots. Salvar and _Carregar both loop i = 1 to 10 inclusive and
        /// build column names such as siext_numeric_10 from the two-digit index.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 10;

        /// <summary>	
        /// Obtem a aliquota do issqn 	
        /// </summary>
        public double Aliquota_ISSQN
        {
            get { return myAliquota_Issqn; }
            set { myAliquota_Issqn = value; }
        }

        /// <summary> Campos variaveis para cadastro na filial. </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// Raw key read from site_almx_padrao. It can be filled while Almoxarifado_Padrao has not
        /// been loaded yet.
        /// </summary>
        public string Almoxarifado_Padrao_ID
        {
            get { return mySite_almx_padrao; }
        }

        private clsAlmoxarifado myAlmoxarifado_Padrao;
        public clsAlmoxarifado Almoxarifado_Padrao
        {
            get
            {
                // Loads at most once per key. Once the cache is set it is returned as is, and an
                // empty key leaves it null. _Carregar resets the cache to null, so a reload picks
                // up the new key.
                if (myAlmoxarifado_Padrao == null && mySite_almx_padrao != string.Empty)
                {
                    // When the shared connection is open, the warehouse reuses it. Otherwise a
                    // separate connection is made from the connection string and closed right
                    // after loading, which leaves the shared connection's state unchanged.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado_Padrao = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado_Padrao.Pkey = mySite_almx_padrao;
                        myAlmoxarifado_Padrao.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado_Padrao = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado_Padrao.Pkey = mySite_almx_padrao;
                        myAlmoxarifado_Padrao.Carregar();
                        myAlmoxarifado_Padrao.Conexao.Fechar();
                    }
                }

                return myAlmoxarifado_Padrao;
            }
        }

        /// <summary>
        /// Obtem a aliquota do simples nacional
        /// </summary>
        public double Aliquota_Simples_Nacional { get; set; } = 0;
        public string Email { get; set; } = string.Empty;
        public string Site { get; set; } = string.Empty;
        public string FAX { get; set; } = string.Empty;
        public string Telefone { get; set; } = string.Empty;
        public string CNAE { get; set; } = string.Empty;
        public string IM { get; set; } = string.Empty;
        public string IE { get; set; } = string.Empty;
        public string CNPJ { get; set; } = string.Empty;
        [MetaDados_Coluna("site_desc", eTipoColuna.Varchar, 60)]
        public string Razao_Social { get; set; } = string.Empty;
        [MetaDados_Coluna("site_alia", eTipoColuna.Varchar, 40)]
        public string Fantasia { get; set; } = string.Empty;
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Obtem o logotipo da empresa
        /// </summary>
        private Image myLogotipo = null;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Obtem ou define o centro de custo padrão da filial
        /// </summary>
        public clsCentro_Custo_Receita Centro_Custo_Padrao
        {
            get
            {
                // Same lazy pattern as Almoxarifado_Padrao. It reuses the shared connection when
                // that is open, or else loads through its own connection and closes it afterwards.
                if (myCentro_Custo_Padrao == null && mySite_default_acco_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCentro_Custo_Padrao = new clsCentro_Custo_Receita(mySessao, myConexao);
                        myCentro_Custo_Padrao.ID = mySite_default_acco_fkey;
                        myCentro_Custo_Padrao.Carregar();
                    }
                    else
                    {
                        myCentro_Custo_Padrao = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao);
                        myCentro_Custo_Padrao.ID = mySite_default_acco_fkey;
                        myCentro_Custo_Padrao.Carregar();
                        myCentro_Custo_Padrao.Conexao.Fechar();
                    }
                }

                return myCentro_Custo_Padrao;
            }
            set
            {
                // Keeps the cached object and its key in step. The value's ID is read at once, so
                // the value must not be null.
                myCentro_Custo_Padrao = value;
                mySite_default_acco_fkey = myCentro_Custo_Padrao.ID;
            }
        }
        /// <summary>
        /// Obtem o logotipo da empresa
        /// </summary>
        public Image Logotipo
        {
            // Only _Carregar sets this. Atualizar_Logotipo writes the database but leaves this
            // cached image unchanged.
            get { return myLogotipo; }
        }

        /// <summary>
        /// Obtem o contabilista da empresa.
        /// </summary>
        public clsContabilista Contabilista
        {
            get { return myContabilista; }
        }

        /// <summary>
        /// Obtêm ou define o endereco da matriz.
        /// </summary>
        public clsEndereco Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }

        /// <summary>	
        /// Obtem ou define um valor de enum que define o regime tributario da empresa.	
        /// </summary>
        public eCodigo_Regime_Tributario Regime_Tributario
        {
            get { return myRegime_Tributario; }
            set { myRegime_Tributario = value; }
        }

        /// <summary>
        /// Obtem uma string contendo o ID, o nome fantasia e o CNPJ formatado da filial.
        /// </summary>	
        public string Codigo_Fantasia_CNPJ
        {
            get
            {
                // Example: ID "001", Fantasia "Loja" and CNPJ "12.345.678/0001-90" give the digits
                // 12345678000190, which are formatted back, and the result is "1 - Loja
                // [12.345.678/0001-90]". int.Parse drops the leading zeros of the ID. An ID or
                // CNPJ that is empty or not numeric makes the conversions throw.
                string Retornar = EVRANO.Funcoes.Texto.Pegar_Numeros(CNPJ);
                // The escaped dots, slash and dash are literal characters in the custom numeric
                // format. The fourteen digit placeholders pad a shorter number with leading zeros.
                Retornar = Convert.ToUInt64(Retornar).ToString("00\\.000\\.000\\/0000\\-00");
                return string.Format("{0} - {1} [{2}]", int.Parse(ID).ToString(), Fantasia, Retornar);
            }
        }

        private string mySite_hifs_id = string.Empty;
        public string Excecao_Fiscal_ID
        {
            get { return mySite_hifs_id; }
        }

        private clsExcecao_Fiscal myExcecao_Fiscal = null;
        public clsExcecao_Fiscal Excecao_Fiscal
        {
            get
            {
                // Same lazy load as the other related objects. Here a key holding only whitespace
                // also counts as absent.
                if (myExcecao_Fiscal == null && !string.IsNullOrWhiteSpace(mySite_hifs_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myExcecao_Fiscal = new clsExcecao_Fiscal(mySessao, myConexao);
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

                return myExcecao_Fiscal;
            }
            set
            {
                myExcecao_Fiscal = value;

                // Setting null clears the key too, so Excecao_Fiscal_ID stays in step with the
                // cached object.
                if (value != null)
                    mySite_hifs_id = myExcecao_Fiscal.ID;
                else
                    mySite_hifs_id = string.Empty;
            }
        }

        /// <summary>
        /// Obtide ou define a alíquota do PIS
        /// </summary>
        public double Aliquota_PIS { get; set; } = 0.0d;
        public double Aliquota_COFINS { get; set; } = 0.0d;

        /// <summary>
        /// Endereco and Contabilista are created here too, since Salvar and Carregar read both
        /// without checks.
        /// </summary>
        public clsFilial(clsSessao objSessao) : base(objSessao)
        {
            myEndereco = new clsEndereco(objSessao, myConexao);
            myContabilista = new clsContabilista(objSessao, myConexao);
        }

        public clsFilial(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            // The address and accountant receive the same connection string as the base class, so
            // all three are built from the same source.
            myEndereco = new clsEndereco(objSessao, sString_Conexao);
            myContabilista = new clsContabilista(objSessao, sString_Conexao);
        }

        public clsFilial(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            // One ConexaoSqlClient instance is shared by the branch, its address and its
            // accountant. Pegar_Filiais uses this overload.
            myEndereco = new clsEndereco(objSessao, objConexao);
            myContabilista = new clsContabilista(objSessao, objConexao);
        }

        /// <summary>	
        /// Persiste o objeto no banco de dados utilzando o ID como chave principal	
        /// </summary>	
        public void Salvar()
        {
            Stored_Procedure spQry;
            // A blank ID selects the insert procedure, whose integer return parameter @chave
            // carries the new key. Otherwise the update procedure identifies the row by
            // @site_code.
            if (string.IsNullOrWhiteSpace(ID))
            {
                spQry = new Stored_Procedure("sp_clsFilial_Salvar_Inserir");
                spQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                spQry = new Stored_Procedure("sp_clsFilial_Salvar_Atualizar");
                spQry.Adicionar_Parametro("@site_code", SqlDbType.Char, ID, false);
            }

            spQry.Adicionar_Parametro("@site_desc", SqlDbType.VarChar, Razao_Social, false);
            spQry.Adicionar_Parametro("@site_alia", SqlDbType.VarChar, Fantasia, false);
            spQry.Adicionar_Parametro("@site_docu_01", SqlDbType.VarChar, CNPJ, false);
            spQry.Adicionar_Parametro("@site_docu_02", SqlDbType.VarChar, IE, false);
            spQry.Adicionar_Parametro("@site_docu_03", SqlDbType.VarChar, IM, false);
            spQry.Adicionar_Parametro("@site_addr", SqlDbType.VarChar, this.Endereco.Logradouro, false);
            spQry.Adicionar_Parametro("@site_numb", SqlDbType.VarChar, this.Endereco.Numero, false);
            spQry.Adicionar_Parametro("@site_comp", SqlDbType.VarChar, this.Endereco.Complemento, false);
            spQry.Adicionar_Parametro("@site_zip", SqlDbType.VarChar, this.Endereco.CEP, false);
            spQry.Adicionar_Parametro("@site_neib", SqlDbType.VarChar, this.Endereco.Bairro, false);
            spQry.Adicionar_Parametro("@site_city", SqlDbType.VarChar, this.Endereco.Cidade_Nome, false);
            spQry.Adicionar_Parametro("@site_stat", SqlDbType.VarChar, this.Endereco.UF, false);
            // The country name is read through Endereco.Cidade.Pais, so the city and its country
            // must be set before saving. _Carregar sets both for a loaded branch.
            spQry.Adicionar_Parametro("@site_coun", SqlDbType.VarChar, this.Endereco.Cidade.Pais.Nome, false);
            spQry.Adicionar_Parametro("@site_phon", SqlDbType.VarChar, Telefone, false);
            spQry.Adicionar_Parametro("@site_fax", SqlDbType.VarChar, FAX, false);
            spQry.Adicionar_Parametro("@site_inet_addr", SqlDbType.VarChar, Site, false);
            spQry.Adicionar_Parametro("@site_inet_mail", SqlDbType.VarChar, Email, false);
            spQry.Adicionar_Parametro("@site_memo", SqlDbType.VarChar, Observacoes, false);
            spQry.Adicionar_Parametro("@site_cnae", SqlDbType.VarChar, CNAE, false);

            // The accountant is stored as columns of the same Site row. That is why _Carregar
            // reads these values back from the same result row.
            spQry.Adicionar_Parametro("@site_contador_nome", SqlDbType.VarChar, this.Contabilista.Nome, false);
            spQry.Adicionar_Parametro("@site_contador_cpf", SqlDbType.VarChar, this.Contabilista.CPF, false);
            spQry.Adicionar_Parametro("@site_contador_crc", SqlDbType.VarChar, this.Contabilista.CRC, false);
            spQry.Adicionar_Parametro("@site_contador_cnpj_escritorio", SqlDbType.VarChar, this.Contabilista.CNPJ, false);
            spQry.Adicionar_Parametro("@site_contador_cep", SqlDbType.VarChar, this.Contabilista.Endereco.CEP, false);
            spQry.Adicionar_Parametro("@site_contador_endereco", SqlDbType.VarChar, this.Contabilista.Endereco.Logradouro, false);
            spQry.Adicionar_Parametro("@site_contador_numero", SqlDbType.VarChar, this.Contabilista.Endereco.Numero, false);
            spQry.Adicionar_Parametro("@site_contador_complemento", SqlDbType.VarChar, this.Contabilista.Endereco.Complemento, false);
            spQry.Adicionar_Parametro("@site_contador_bairro", SqlDbType.VarChar, this.Contabilista.Endereco.Bairro, false);
            spQry.Adicionar_Parametro("@site_contador_fone", SqlDbType.VarChar, this.Contabilista.Fone, false);
            spQry.Adicionar_Parametro("@site_contador_fax", SqlDbType.VarChar, this.Contabilista.FAX, false);
            spQry.Adicionar_Parametro("@site_contador_email", SqlDbType.VarChar, this.Contabilista.Email, false);
            spQry.Adicionar_Parametro("@site_contador_cidade", SqlDbType.VarChar, this.Contabilista.Endereco.Cidade_Nome, false);
            spQry.Adicionar_Parametro("@site_contador_uf", SqlDbType.VarChar, this.Contabilista.Endereco.UF, false);

            try
            {
                #region Transação

                // Both procedures run in one transaction, so the main row and its extension slots
                // are committed together or not at all.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(spQry);

                if (string.IsNullOrWhiteSpace(ID))
                {
                    // The new key must be known before the extension procedure runs, because that
                    // procedure is keyed by siext_site.
                    ID = spQry.Retorno_Valor.ToString();
                }

                #region Extensão do Cadastro

                #region Inserir Site Ext

                // The extension slots are written on every save, whether insert or update, and all
                // ten slots are sent each time.
                spQry = new Stored_Procedure("sp_clsFilial_Salvar_Inserir_Extensao");
                spQry.Adicionar_Parametro("siext_site", SqlDbType.Char, ID, false);
                for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
                {
                    // For i = 7 the parameters are siext_varchar_07, siext_datetime_07 and
                    // siext_numeric_07.
                    spQry.Adicionar_Parametro($"siext_varchar_{i:00}", SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);
                    // DateTime.MinValue marks an empty date slot and goes to the database as NULL.
                    // _Carregar reverses this by turning NULL back into DateTime.MinValue.
                    if (this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        spQry.Adicionar_Parametro($"siext_datetime_{i:00}", SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    else
                        spQry.Adicionar_Parametro($"siext_datetime_{i:00}", SqlDbType.DateTime, DBNull.Value, false);

                    spQry.Adicionar_Parametro($"siext_numeric_{i:00}", SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                }

                myConexao.Executar_Stored_Procedure(spQry);

                #endregion Inserir Site Ext

                myConexao.Transacao_Commit();

                #endregion Extensão do Cadastro

                #endregion Transação
            }
            catch (Exception e)
            {
                // Any failure, from either procedure or the commit, rolls back and comes back as
                // the translated error and not the raw exception.
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(e);
            }

            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = spQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega as configurações da empresa a partir do ID fornecido
        /// </summary>
        /// <returns>True caso a filial exista</returns>
        public bool Carregar()
        {
            Stored_Procedure spQry;
            // A blank ID fails with the translated missing-field error before any query is made.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            spQry = new Stored_Procedure("sp_clsFilial_Carregar_ID");
            spQry.Adicionar_Parametro("@site", SqlDbType.Char, ID, false);
            try
            {
                // Connection or procedure errors come back translated by Erros.Traduzir_Erro. No
                // transaction is opened, since this only reads.
                myConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.Trazer_Dados_DataSet);
                            
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // When no row matches the ID, the object's fields stay unchanged and the method
            // returns false. Only a found row goes through _Carregar.
            if (spQry.Retorno_DataSet.Tables[cntPrimeiraTabela].Rows.Count > 0)
            {
                _Carregar(spQry.Retorno_DataSet);
            }

            bool Retorno = spQry.Retorno_DataSet.Tables[cntPrimeiraTabela].Rows.Count > 0;

            // The data set is disposed once _Carregar has copied its values into fields.
            spQry.Retorno_DataSet.Dispose();
            spQry = null;

            return Retorno;
        }

        /// <summary>
        /// Reads only the first row of the first table. Documents, phones and the postcode go
        /// through Texto.Pegar_Numeros, while names and free text are trimmed.
        /// </summary>
        private void _Carregar(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_site"].ToString();
            Razao_Social = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_alia"].ToString().Trim();
            mySite_stat = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_stat"].ToString().Trim();
            mySite_city = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_city"].ToString().Trim();

            CNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_docu_01"].ToString());
            IE = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_docu_02"].ToString());
            IM = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_docu_03"].ToString());
            CNAE = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_cnae"].ToString());

            // The column is compared without trimming. "3" gives Regime_Normal, but " 3" with a
            // leading space matches none of the branches and gives Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_cod_reg_trib"].ToString()))
                Regime_Tributario = eCodigo_Regime_Tributario.Desconhecido;
            else if (dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_cod_reg_trib"].ToString() == "1")
                Regime_Tributario = eCodigo_Regime_Tributario.Simples_Nacional;
            else if (dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_cod_reg_trib"].ToString() == "2")
                Regime_Tributario = eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita;
            else if (dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_cod_reg_trib"].ToString() == "3")
                Regime_Tributario = eCodigo_Regime_Tributario.Regime_Normal;
            else
                Regime_Tributario = eCodigo_Regime_Tributario.Desconhecido;

            Endereco.Logradouro = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_addr"].ToString().Trim();
            Endereco.Numero = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_numb"].ToString().Trim();
            Endereco.Complemento = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_comp"].ToString().Trim();
            Endereco.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_zip"].ToString());
            Endereco.Bairro = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_neib"].ToString().Trim();

            // The UF is loaded by its abbreviation from site_stat. It is attached to the city
            // whether or not the city itself is then loaded.
            clsUF objUF = new clsUF(mySessao, myConexao);
            objUF.Sigla = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_stat"].ToString();
            objUF.Carregar();
            clsCidade obj_CidadeMatriz = new clsCidade(mySessao, myConexao);
            obj_CidadeMatriz.Nome = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_city"].ToString().Trim();
            obj_CidadeMatriz.UF = objUF;
            // Only a country written as BRASIL, in any letter case, loads the city from the
            // database. For any other country the city keeps just its name and UF and gets a new
            // clsPais holding the stored country name, which Salvar later writes back to
            // site_coun.
            if (dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_coun"].ToString().ToUpper() == "BRASIL")
                obj_CidadeMatriz.Carregar();
            else
            {
                obj_CidadeMatriz.Pais = new clsPais(mySessao);
                obj_CidadeMatriz.Pais.Nome = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_coun"].ToString();
            }

            Endereco.Cidade = obj_CidadeMatriz;

            Telefone = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_phon"].ToString());
            FAX = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_fax"].ToString());

            Email = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_inet_mail"].ToString().Trim();
            Site = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_inet_addr"].ToString().Trim();

            Observacoes = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_memo"].ToString().Trim();

            //Contabilista
            myContabilista.Nome = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_nome"].ToString().Trim();
            myContabilista.CPF = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_cpf"].ToString());
            myContabilista.CRC = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_crc"].ToString());
            myContabilista.CNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_cnpj_escritorio"].ToString());
            myContabilista.Fone = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_fone"].ToString().Trim();
            myContabilista.FAX = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_fax"].ToString());
            myContabilista.Email = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_email"].ToString().Trim();
            myContabilista.Endereco.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_cep"].ToString());
            myContabilista.Endereco.Logradouro = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_endereco"].ToString().Trim();
            myContabilista.Endereco.Numero = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_numero"].ToString().Trim();
            myContabilista.Endereco.Complemento = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_complemento"].ToString().Trim();
            myContabilista.Endereco.Bairro = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_bairro"].ToString().Trim();

            clsUF objCont_UF = new clsUF(mySessao, myConexao);
            // Blank UF or city columns leave empty, unloaded objects in place. The accountant's
            // address is given a Cidade object either way.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_uf"].ToString()))
            {
                objCont_UF.Sigla = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_uf"].ToString().Trim();
                objCont_UF.Carregar();
            }

            clsCidade objCont_Cidade = new clsCidade(mySessao, myConexao);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_cidade"].ToString()))
            {
                objCont_Cidade.Nome = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_contador_cidade"].ToString().Trim();
                objCont_Cidade.UF = objCont_UF;
                objCont_Cidade.Carregar();
            }
            myContabilista.Endereco.Cidade = objCont_Cidade;

            // The cost-centre key only changes the key string. Centro_Custo_Padrao builds the
            // object from it when read.
            mySite_default_acco_fkey = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_default_acco_fkey"].ToString());
            // The Simples Nacional rate is not a Site column. It comes from the
            // @@SIMPLES_TRANSF_CRED_ICMS_ALIQ parameter looked up for this branch, which is read
            // once for the blank test and again for the value. A blank value means 0.
            if (!string.IsNullOrWhiteSpace(clsParametro.Pegar(myConexao, "@@SIMPLES_TRANSF_CRED_ICMS_ALIQ", this, string.Empty).Valor))
                Aliquota_Simples_Nacional = Convert.ToDouble(clsParametro.Pegar(myConexao, "@@SIMPLES_TRANSF_CRED_ICMS_ALIQ", this, string.Empty).Valor);
            else
                Aliquota_Simples_Nacional = 0.0d;

            // A NULL logo gives no image. A value that Imagens.Converter cannot turn into an image
            // also ends as null instead of failing the whole load.
            if (dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_logo"].Equals(DBNull.Value))
                myLogotipo = null;
            else
            {
                try
                {
                    myLogotipo = Imagens.Converter((dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_logo"]) as byte[]);
                }
                catch (Exception)
                {
                    myLogotipo = null;
                }
            }

            mySite_almx_padrao = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_almx_padrao"].ToString();
            // Clearing the cache makes Almoxarifado_Padrao load again from the new key on its next
            // read.
            myAlmoxarifado_Padrao = null;

            // These two columns are converted directly, without a blank check, so they are
            // expected to hold numbers.
            Aliquota_PIS = Convert.ToDouble(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_aliquota_pis"]);
            Aliquota_COFINS = Convert.ToDouble(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_aliquota_cofins"]);

            mySite_hifs_id = dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_hifs_id"].ToString();
            // Clearing the cache makes Excecao_Fiscal load again from the new site_hifs_id on its
            // next read.
            myExcecao_Fiscal = null;

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_aliquota_issqn"].ToString()))
            {
                myAliquota_Issqn = Convert.ToDouble(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro]["site_aliquota_issqn"]);
            }

            #region Extensão do Cadastro

            #region Obter ExtCadastro

            // A new extension object replaces the old one, so no slot keeps a value from an
            // earlier load.
            Extensao_Cadastral = new clsExtensao_Cadastral();

            for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
            {
                // The text slot is written here trimmed and then written again at the end of the
                // iteration. The second write uses the untrimmed value, or empty when the column
                // is NULL, and that is the one that remains.
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro][$"siext_varchar_{i:00}"].ToString().Trim());
                if (!dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro][$"siext_datetime_{i:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro][$"siext_datetime_{i:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                // NULL numbers become 0 and NULL dates become DateTime.MinValue, matching the
                // empty-slot markers Salvar uses.
                if (!dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro][$"siext_numeric_{i:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDouble(dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro][$"siext_numeric_{i:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0.0d);

                if (!dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro][$"siext_varchar_{i:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[cntPrimeiraTabela].Rows[cntPrimeiroRegistro][$"siext_varchar_{i:00}"].ToString());
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, string.Empty);
            }

            #endregion Obter ExtCadastro

            #endregion Extensão do Cadastro
        }

        /// <summary>
        /// Atualiza o logotipo da filial no banco.
        /// </summary>
        /// <param name="Formato">Formato do objeto de imagem passado como parametro.</param>
        /// <param name="objLogotipo">Objeto da classe Image contendom a imagem a ser definida</param>
        public void Atualizar_Logotipo(System.Drawing.Imaging.ImageFormat Formato, Image objLogotipo)
        {
            // Needs an existing ID. The logo is written on its own, through a single procedure
            // call outside Salvar and its transaction.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQry = new Stored_Procedure("sp_clsFilial_Atualizar_Logotipo");
            objQry.Adicionar_Parametro("@site_pkey", SqlDbType.Char, ID, false);
            // A null image clears the stored logo by sending NULL. Otherwise the image is encoded
            // as bytes in the given Formato, for example ImageFormat.Png.
            if (objLogotipo == null)
            {
                objQry.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, DBNull.Value, false);
            }
            else
            {
                byte[] Foto = Imagens.Converter(objLogotipo, Formato);
                objQry.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, Foto, false);
            }

            // Logotipo keeps its old image until Carregar runs again, because only _Carregar
            // assigns myLogotipo.
            myConexao.Executar_Stored_Procedure(objQry);
            objQry = null;
        }

        public List<clsFilial> Pegar_Filiais()
        {
            // Instance shortcut that lists the branches over this object's connection and session.
            return Pegar_Filiais(myConexao, mySessao);
        }

        /// <summary>
        /// objSessao defaults to null, and each listed branch is built with whatever session is
        /// passed here.
        /// </summary>
        public static List<clsFilial> Pegar_Filiais(ConexaoSqlClient objConexao, clsSessao objSessao = null)
        {
            List<clsFilial> objRetorno = new List<clsFilial>();
            Stored_Procedure spQry = new Stored_Procedure("sp_EVRANO_clsFilial_Pegar_Filiais");
            objConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.Trazer_Dados_DataSet);

            // Each row only supplies a key. Each branch is then loaded with its own Carregar call
            // on the shared connection, so n rows mean n further procedure calls, plus the lookups
            // that _Carregar makes itself.
            foreach (DataRow drQry in spQry.Retorno_DataSet.Tables[cntPrimeiraTabela].Rows)
            {
                clsFilial objFilial = new clsFilial(objSessao, objConexao);
                objFilial.ID = drQry["site_site"].ToString();
                // The Carregar result is not checked. A key with no matching row is still added,
                // with only its ID set.
                objFilial.Carregar();
                objRetorno.Add(objFilial);
            }

            return objRetorno;
        }
    }
}
