/*
 * Moves one employee record between this object and the database through stored procedures run on
 * the connection and session inherited from ClasseBase. Salvar inserts when ID is blank and
 * updates otherwise, then writes the ten extension slots, with both procedures inside one
 * transaction. Carregar fetches the row by ID, and _Carregar_Campos copies its first row into the
 * properties, the extension slots and the foreign-key strings. Related records such as Cargo or
 * Banco are held only as key strings and are loaded on first access; each reload clears those
 * caches. Shift times are stored as fractions of a day, converted by Decimal_To_Date and
 * Time_To_Decimal, and the remaining methods each run a single procedure that adds or removes one
 * child record for this employee.
 */
namespace BriveVan.Objetos
{
    /// <summary>
    /// Plain properties hold the record's values and do no validation; only the related-record
    /// properties, the shift times and the read-only key accessors carry logic, and all persistence
    /// goes through Salvar, Carregar and Atualizar_Foto.
    /// </summary>
    public class clsFuncionario : ClasseBase
    {
        /// <summary>
        /// Number of extension slots, numbered 1 to 10, used by both Salvar and _Carregar_Campos;
        /// the column names are built from the slot number with two digits, so slot 3 maps to
        /// empxt_varchar_03, empxt_datetime_03 and so on.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 10;

        public decimal Salario_Inicial { get; set; }

        /// <summary>
        /// A blank or whitespace-only ID makes Salvar insert a new row and makes Carregar and
        /// Atualizar_Foto throw; after a successful insert it holds the key returned by the
        /// procedure.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Codigo { get; set; } = string.Empty;

        public bool Inativo { get; set; } = false;

        public string Nome { get; set; } = string.Empty;

        public string Apelido { get; set; } = string.Empty;

        public string Telefone_Comercial { get; set; } = string.Empty;

        public string Email_Pessoal { get; set; } = string.Empty;

        /// <summary>
        /// Filled only by loading; Salvar never sends it, so changing this property alone does not
        /// persist the picture, which is what Atualizar_Foto does.
        /// </summary>
        public System.Drawing.Image Foto { get; set; } = null;

        public string Ramal_1 { get; set; } = string.Empty;

        public string Ramal_2 { get; set; } = string.Empty;

        public string Email_Comercial { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue stands for no date on every date property here; loading maps a
        /// database null to MinValue.
        /// </summary>
        public System.DateTime Data_Admissao { get; set; } = System.DateTime.MinValue;

        public System.DateTime Data_Desligamento { get; set; } = System.DateTime.MinValue;

        public System.DateTime Data_Nascimento { get; set; } = System.DateTime.MinValue;

        public string Matricula { get; set; } = string.Empty;

        /// <summary>
        /// When null, Salvar sends DBNull for every address parameter; loading always replaces it
        /// with a freshly built address, so after Carregar it is never null.
        /// </summary>
        public clsEndereco Endereco_Pessoal { get; set; } = null;

        public string Telefone_Pessoal { get; set; } = string.Empty;

        public string FAX_Pessoal { get; set; } = string.Empty;

        public string Celular_Pessoal { get; set; } = string.Empty;

        public string Site_Pessoal { get; set; } = string.Empty;

        public string Natuaral_De { get; set; } = string.Empty;

        public string Nome_Mae { get; set; } = string.Empty;

        public string Nome_Pai { get; set; } = string.Empty;

        /// <summary>
        /// Saved as the text of its integer value, so Nao_Informado is written as "9"; loading maps
        /// "0", "1" and "9" back and anything else to Indefinido.
        /// </summary>
        public eSexo Genero { get; set; } = eSexo.Nao_Informado;

        public string Tipo_Sanguineo { get; set; } = string.Empty;

        public string Caracteristicas_Fisicas { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public string RG { get; set; } = string.Empty;

        public string RG_Emissor { get; set; } = string.Empty;

        public string CPF { get; set; } = string.Empty;

        public string CTPS { get; set; } = string.Empty;

        public string Titulo_Eleitor { get; set; } = string.Empty;

        public string Titulo_Eleitor_Zona { get; set; } = string.Empty;

        public string Titulo_Eleitor_Secao { get; set; } = string.Empty;

        public string CBO { get; set; } = string.Empty;

        public string Reservista_Numero { get; set; } = string.Empty;

        public System.DateTime FGTS_Data_Opcao { get; set; } = System.DateTime.MinValue;

        public System.DateTime FGTS_Data_Retratacao { get; set; } = System.DateTime.MinValue;

        public string CNH_Numero { get; set; } = string.Empty;

        public string CNH_Categorias { get; set; } = string.Empty;

        public string PIS_Numero { get; set; } = string.Empty;

        public System.DateTime PIS_Data_Cadastro { get; set; } = System.DateTime.MinValue;

        public string Banco_Agencia { get; set; } = string.Empty;

        public string Banco_Conta_Corrente { get; set; } = string.Empty;

        /// <summary>
        /// Saved as the text of its integer value, "0" through "5"; on load any other text,
        /// including "-1", becomes Indefinido.
        /// </summary>
        public eTpRemuneracao Tipo_Remuneracao { get; set; } = eTpRemuneracao.Mensalista;

        public string Empreitada { get; set; } = string.Empty;

        public string Jornada_Extenso { get; set; } = string.Empty;

        public string Observacoes_Periculosidade { get; set; } = string.Empty;

        /// <summary>
        /// Starts as an empty extension object and is replaced wholesale by each load, so
        /// references held by callers to the old instance stop reflecting this record after
        /// Carregar.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        public int Numero_Dependentes { get; set; } = 0;
        /// <summary>
        /// Set only by loading, from empl_upda_date; Salvar does not send it.
        /// </summary>
        public System.DateTime Data_Ultima_Alteracao { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// Backing key for Cargo; it is what Salvar writes, whether or not the Cargo object has
        /// ever been loaded.
        /// </summary>
        private string myEmpl_posi_fkey = string.Empty;
        /// <summary>
        /// Read-only view of the key; it changes only through the Cargo setter or a load.
        /// </summary>
        public string Cargo_ID
        {
            get { return myEmpl_posi_fkey; }
        }
        /// <summary>
        /// Cache for the related record; null means not loaded yet, and a load resets it so the
        /// next access fetches by the new key.
        /// </summary>
        private clsCargo myCargo = null;
        public clsCargo Cargo
        {
            // Loads lazily: the first read with a non-blank key builds and loads the object, later
            // reads return the cached instance, and a blank key returns null without touching the
            // database.
            get
            {
                if (this.myCargo == null && !string.IsNullOrWhiteSpace(myEmpl_posi_fkey))
                {
                    // With this object's connection already open, the related object shares it, so
                    // the load runs on the same connection.
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCargo = new clsCargo(this.mySessao, this.myConexao);
                        myCargo.ID = this.myEmpl_posi_fkey;
                        myCargo.Carregar();
                    }
                    else
                    {
                        // With the connection closed, the related object is built from the
                        // connection string instead and its own connection is closed after
                        // Carregar, leaving this object's connection as it was.
                        myCargo = new clsCargo(mySessao, myConexao.String_Conexao);
                        myCargo.ID = this.myEmpl_posi_fkey;
                        myCargo.Carregar();
                        myCargo.Conexao.Fechar();
                    }
                }

                return myCargo;
            }
            set
            {
                // Assigning keeps the key in step with the object: a non-null value copies its ID
                // into the key, and null clears both, so Salvar then sends an empty key.
                myCargo = value;
                if (value != null)
                    myEmpl_posi_fkey = myCargo.ID;
                else
                    myEmpl_posi_fkey = string.Empty;
            }
        }
        private string myEmpl_dept_fkey = string.Empty;
        public string Departamento_ID
        {
            get { return myEmpl_dept_fkey; }
        }
        private clsDepartamento myDepartamento = null;
        public clsDepartamento Departamento
        {
            // Same lazy load and cache as Cargo, keyed by the department key; a blank key yields
            // null.
            get
            {
                if (this.myDepartamento == null && !string.IsNullOrWhiteSpace(myEmpl_dept_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myDepartamento = new clsDepartamento(this.mySessao, this.myConexao);
                        myDepartamento.ID = this.myEmpl_dept_fkey;
                        myDepartamento.Carregar();
                    }
                    else
                    {
                        myDepartamento = new clsDepartamento(mySessao, myConexao.String_Conexao);
                        myDepartamento.ID = this.myEmpl_dept_fkey;
                        myDepartamento.Carregar();
                        myDepartamento.Conexao.Fechar();
                    }
                }

                return myDepartamento;
            }
            set
            {
                // Assigning replaces the cached department and resets the key from the new value,
                // or clears it on null.
                myDepartamento = value;
                if (value != null)
                    myEmpl_dept_fkey = myDepartamento.ID;
                else
                    myEmpl_dept_fkey = string.Empty;
            }
        }
        private string myEmpl_bank_fkey = string.Empty;
        public string Banco_ID
        {
            get { return myEmpl_bank_fkey; }
        }
        private clsBanco myBanco = null;
        public clsBanco Banco
        {
            // Same lazy load and cache as Cargo, keyed by the bank key.
            get
            {
                if (this.myBanco == null && !string.IsNullOrWhiteSpace(myEmpl_bank_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myBanco = new clsBanco(this.mySessao, this.myConexao);
                        myBanco.ID = this.myEmpl_bank_fkey;
                        myBanco.Carregar();
                    }
                    else
                    {
                        myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                        myBanco.ID = this.myEmpl_bank_fkey;
                        myBanco.Carregar();
                        myBanco.Conexao.Fechar();
                    }
                }

                return myBanco;
            }
            set
            {
                myBanco = value;
                if (value != null)
                    myEmpl_bank_fkey = myBanco.ID;
                else
                    myEmpl_bank_fkey = string.Empty;
            }
        }
        private string myEmpl_nati_fkey = string.Empty;
        public string Nacionalidade_ID
        {
            get { return myEmpl_nati_fkey; }
        }
        private clsNacionalidade myNacionalidade = null;
        public clsNacionalidade Nacionalidade
        {
            // Same lazy load and cache as Cargo, keyed by the nationality key.
            get
            {
                if (this.myNacionalidade == null && !string.IsNullOrWhiteSpace(myEmpl_nati_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNacionalidade = new clsNacionalidade(this.mySessao, this.myConexao);
                        myNacionalidade.ID = this.myEmpl_nati_fkey;
                        myNacionalidade.Carregar();
                    }
                    else
                    {
                        myNacionalidade = new clsNacionalidade(mySessao, myConexao.String_Conexao);
                        myNacionalidade.ID = this.myEmpl_nati_fkey;
                        myNacionalidade.Carregar();
                        myNacionalidade.Conexao.Fechar();
                    }
                }

                return myNacionalidade;
            }
            set
            {
                myNacionalidade = value;
                if (value != null)
                    myEmpl_nati_fkey = myNacionalidade.ID;
                else
                    myEmpl_nati_fkey = string.Empty;
            }
        }
        private string myEmpl_ilev_fkey = string.Empty;
        public string Grau_Instrucao_ID
        {
            get { return myEmpl_ilev_fkey; }
        }
        private clsGrau_Instrucao myGrau_Instrucao = null;
        public clsGrau_Instrucao Grau_Instrucao
        {
            // Same lazy load and cache as Cargo, keyed by the instruction-level key.
            get
            {
                if (this.myGrau_Instrucao == null && !string.IsNullOrWhiteSpace(myEmpl_ilev_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myGrau_Instrucao = new clsGrau_Instrucao(this.mySessao, this.myConexao);
                        myGrau_Instrucao.ID = this.myEmpl_ilev_fkey;
                        myGrau_Instrucao.Carregar();
                    }
                    else
                    {
                        myGrau_Instrucao = new clsGrau_Instrucao(mySessao, myConexao.String_Conexao);
                        myGrau_Instrucao.ID = this.myEmpl_ilev_fkey;
                        myGrau_Instrucao.Carregar();
                        myGrau_Instrucao.Conexao.Fechar();
                    }
                }

                return myGrau_Instrucao;
            }
            set
            {
                myGrau_Instrucao = value;
                if (value != null)
                    myEmpl_ilev_fkey = myGrau_Instrucao.ID;
                else
                    myEmpl_ilev_fkey = string.Empty;
            }
        }
        private string myEmpl_mars_fkey = string.Empty;
        public string Estado_Civil_ID
        {
            get { return myEmpl_mars_fkey; }
        }
        private clsEstado_Civil myEstado_Civil = null;
        public clsEstado_Civil Estado_Civil
        {
            // Same lazy load and cache as Cargo, keyed by the marital-status key.
            get
            {
                if (this.myEstado_Civil == null && !string.IsNullOrWhiteSpace(myEmpl_mars_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myEstado_Civil = new clsEstado_Civil(this.mySessao, this.myConexao);
                        myEstado_Civil.ID = this.myEmpl_mars_fkey;
                        myEstado_Civil.Carregar();
                    }
                    else
                    {
                        myEstado_Civil = new clsEstado_Civil(mySessao, myConexao.String_Conexao);
                        myEstado_Civil.ID = this.myEmpl_mars_fkey;
                        myEstado_Civil.Carregar();
                        myEstado_Civil.Conexao.Fechar();
                    }
                }

                return myEstado_Civil;
            }
            set
            {
                myEstado_Civil = value;
                if (value != null)
                    myEmpl_mars_fkey = myEstado_Civil.ID;
                else
                    myEmpl_mars_fkey = string.Empty;
            }
        }
        private string myEmpl_acco_fkey = string.Empty;
        public string Centro_Custo_ID
        {
            get { return myEmpl_acco_fkey; }
        }
        private clsCentro_Custo_Receita myCentro_Custo = null;
        public clsCentro_Custo_Receita Centro_Custo
        {
            // Same lazy load and cache as Cargo, keyed by the cost-center key.
            get
            {
                if (this.myCentro_Custo == null && !string.IsNullOrWhiteSpace(myEmpl_acco_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCentro_Custo = new clsCentro_Custo_Receita(this.mySessao, this.myConexao);
                        myCentro_Custo.ID = this.myEmpl_acco_fkey;
                        myCentro_Custo.Carregar();
                    }
                    else
                    {
                        myCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao);
                        myCentro_Custo.ID = this.myEmpl_acco_fkey;
                        myCentro_Custo.Carregar();
                        myCentro_Custo.Conexao.Fechar();
                    }
                }

                return myCentro_Custo;
            }
            set
            {
                myCentro_Custo = value;
                if (value != null)
                    myEmpl_acco_fkey = myCentro_Custo.ID;
                else
                    myEmpl_acco_fkey = string.Empty;
            }
        }
        private string myEmpl_Imediato_Empl_fkey = string.Empty;
        public string Imediato_ID
        {
            get { return myEmpl_Imediato_Empl_fkey; }
        }
        private clsFuncionario myImediato = null;
        public clsFuncionario Imediato
        {
            // Loads another clsFuncionario with the same pattern; loading it only fills its own
            // keys, so its own related records, including its Imediato, are fetched only if
            // accessed.
            get
            {
                if (this.myImediato == null && !string.IsNullOrWhiteSpace(myEmpl_Imediato_Empl_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myImediato = new clsFuncionario(this.mySessao, this.myConexao);
                        myImediato.ID = this.myEmpl_Imediato_Empl_fkey;
                        myImediato.Carregar();
                    }
                    else
                    {
                        myImediato = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myImediato.ID = this.myEmpl_Imediato_Empl_fkey;
                        myImediato.Carregar();
                        myImediato.Conexao.Fechar();
                    }
                }

                return myImediato;
            }
            // Assigning an employee that has not been saved yet copies its empty ID, so the stored
            // key ends up blank.
            set
            {
                myImediato = value;
                if (value != null)
                    myEmpl_Imediato_Empl_fkey = myImediato.ID;
                else
                    myEmpl_Imediato_Empl_fkey = string.Empty;
            }
        }
        private string myempl_cuse_fkey = string.Empty;
        public string Usuario_Alteracao_ID
        {
            get { return myempl_cuse_fkey; }
        }
        private clsUsuario myUsuario_Alteracao = null;
        public clsUsuario Usuario_Alteracao
        {
            get
            {
                if (this.myUsuario_Alteracao == null && !string.IsNullOrWhiteSpace(myempl_cuse_fkey))
                {
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUsuario_Alteracao = new clsUsuario(this.mySessao, this.myConexao);
                        myUsuario_Alteracao.ID = this.myempl_cuse_fkey;
                        myUsuario_Alteracao.Carregar();
                    }
                    else
                    {
                        myUsuario_Alteracao = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myUsuario_Alteracao.ID = myempl_cuse_fkey;
                        myUsuario_Alteracao.Carregar();
                        myUsuario_Alteracao.Conexao.Fechar();
                    }
                }

                return myUsuario_Alteracao;
            }
        }
        /// <summary>
        /// Shift time stored as a fraction of a day; decimal.MinValue marks a time never set or
        /// loaded, which Salvar sends as zero.
        /// </summary>
        private decimal myEmpl_in___time = decimal.MinValue;
        /// <summary>
        /// Getter converts the stored fraction to a time on 1 January of year 1, for example 0.375
        /// becomes 09:00:00; the setter keeps only hour, minute and second of the value given.
        /// </summary>
        public System.DateTime Jornada_Entrada
        {
            get { return Decimal_To_Date(myEmpl_in___time); }
            set { myEmpl_in___time = Time_To_Decimal(value); }
        }
        private decimal myEmpl_out__time = decimal.MinValue;
        public System.DateTime Jornada_Saida
        {
            get { return Decimal_To_Date(myEmpl_out__time); }
            set { myEmpl_out__time = Time_To_Decimal(value); }
        }
        /// <summary>
        /// Lunch departure time, stored and converted the same way as Jornada_Entrada.
        /// </summary>
        private decimal myEmpl_lunc_out__time = decimal.MinValue;
        public System.DateTime Jornada_Almoco_Saida
        {
            get { return Decimal_To_Date(myEmpl_lunc_out__time); }
            set { myEmpl_lunc_out__time = Time_To_Decimal(value); }
        }
        /// <summary>
        /// Lunch return time, stored and converted the same way as Jornada_Entrada.
        /// </summary>
        private decimal myEmpl_lunc_in___time = decimal.MinValue;
        public System.DateTime Jornada_Almoco_Retorno
        {
            get { return Decimal_To_Date(myEmpl_lunc_in___time); }
            set { myEmpl_lunc_in___time = Time_To_Decimal(value); }
        }
        /// <summary>
        /// The numeric values are what gets stored, as text, so changing them changes how existing
        /// rows are read.
        /// </summary>
        public enum eSexo
        {
            Indefinido = -1,
            Masculino = 0,
            Feminino = 1,
            Nao_Informado = 9,
        }

        /// <summary>
        /// As with eSexo, the numeric values are persisted as text and matched back as "0" to "5"
        /// on load.
        /// </summary>
        public enum eTpRemuneracao
        {
            Indefinido = -1,
            Horista = 0,
            Mensalista = 1,
            Empreitada = 2,
            Diarista = 3,
            Comissionado = 4,
            Outros = 5,
        }

        /// <summary>
        /// Builds the object from a session alone; how the connection is then set up is left to
        /// ClasseBase.
        /// </summary>
        public clsFuncionario(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Builds the object with a connection string; the lazy getters use this same path when the
        /// connection is closed.
        /// </summary>
        public clsFuncionario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Builds the object on an existing connection; the lazy getters pass this connection on to
        /// related objects while it is open.
        /// </summary>
        public clsFuncionario(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Saves the record; on success ID holds the database key and the object counts as loaded,
        /// and on failure the transaction is rolled back and ID and the loaded flag are restored
        /// before the translated error is thrown.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure storedProcedure;
            // A blank ID selects the insert procedure, which returns the new key in @chave (up to
            // 12 characters) and is the only one that receives the code; updates are keyed by
            // @empl_pkey and do not send Codigo.
            if (string.IsNullOrWhiteSpace(ID))
            {
                storedProcedure = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Salvar_Inserir");
                storedProcedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.VarChar, 12);
                storedProcedure.Adicionar_Parametro("@empl_code", System.Data.SqlDbType.VarChar, Codigo);
            }
            else
            {
                storedProcedure = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Salvar_Atualizar");
                storedProcedure.Adicionar_Parametro("@empl_pkey", System.Data.SqlDbType.VarChar, ID);
            }

            // The last-changed-by user is always the session's current user, not the value held in
            // Usuario_Alteracao.
            storedProcedure.Adicionar_Parametro("@empl_cuse_fkey", System.Data.SqlDbType.VarChar, mySessao.Usuario.ID);
            // Keys are sent from the backing strings, so a related record never read in this
            // session is still written with its loaded key.
            storedProcedure.Adicionar_Parametro("@empl_posi_fkey", System.Data.SqlDbType.VarChar, myEmpl_posi_fkey);
            storedProcedure.Adicionar_Parametro("@empl_dept_fkey", System.Data.SqlDbType.VarChar, myEmpl_dept_fkey);
            storedProcedure.Adicionar_Parametro("@empl_desc", System.Data.SqlDbType.VarChar, Nome);
            storedProcedure.Adicionar_Parametro("@empl_alia", System.Data.SqlDbType.VarChar, Apelido);
            storedProcedure.Adicionar_Parametro("@empl_exte", System.Data.SqlDbType.VarChar, Telefone_Comercial);
            storedProcedure.Adicionar_Parametro("@empl_admi_date", System.Data.SqlDbType.DateTime, Data_Admissao, true);
            storedProcedure.Adicionar_Parametro("@empl_docu_01", System.Data.SqlDbType.VarChar, CPF);
            storedProcedure.Adicionar_Parametro("@empl_docu_02", System.Data.SqlDbType.VarChar, RG);
            storedProcedure.Adicionar_Parametro("@empl_docu_03", System.Data.SqlDbType.VarChar, CTPS);
            storedProcedure.Adicionar_Parametro("@empl_docu_04", System.Data.SqlDbType.VarChar, CBO);

            // The address is sent field by field; with no address object every address parameter,
            // including state and city, goes as DBNull.
            if (Endereco_Pessoal != null)
            {
                storedProcedure.Adicionar_Parametro("@empl_adrr", System.Data.SqlDbType.VarChar, Endereco_Pessoal.Logradouro);
                storedProcedure.Adicionar_Parametro("@empl_numb", System.Data.SqlDbType.VarChar, Endereco_Pessoal.Numero);
                storedProcedure.Adicionar_Parametro("@empl_comp", System.Data.SqlDbType.VarChar, Endereco_Pessoal.Complemento);
                storedProcedure.Adicionar_Parametro("@empl_zip", System.Data.SqlDbType.VarChar, Endereco_Pessoal.CEP);
                storedProcedure.Adicionar_Parametro("@empl_neib", System.Data.SqlDbType.VarChar, Endereco_Pessoal.Bairro);
                // The state is taken from Endereco_Pessoal.UF, which returns Cidade.UF.Sigla, the
                // member that loading fills.
                storedProcedure.Adicionar_Parametro("@empl_stat", System.Data.SqlDbType.VarChar, Endereco_Pessoal.UF);

                // When Cidade is set, its Pais must be set too, because the country name is read
                // directly from it.
                if (Endereco_Pessoal.Cidade != null)
                {
                    storedProcedure.Adicionar_Parametro("@empl_city", System.Data.SqlDbType.VarChar, Endereco_Pessoal.Cidade.Nome);
                    storedProcedure.Adicionar_Parametro("@empl_coun", System.Data.SqlDbType.VarChar, Endereco_Pessoal.Cidade.Pais.Nome);
                }
                else
                {
                    storedProcedure.Adicionar_Parametro("@empl_city", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                    storedProcedure.Adicionar_Parametro("@empl_coun", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                }
            }
            else
            {
                storedProcedure.Adicionar_Parametro("@empl_adrr", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                storedProcedure.Adicionar_Parametro("@empl_numb", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                storedProcedure.Adicionar_Parametro("@empl_comp", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                storedProcedure.Adicionar_Parametro("@empl_zip", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                storedProcedure.Adicionar_Parametro("@empl_neib", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                storedProcedure.Adicionar_Parametro("@empl_city", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                storedProcedure.Adicionar_Parametro("@empl_stat", System.Data.SqlDbType.VarChar, System.DBNull.Value);
                storedProcedure.Adicionar_Parametro("@empl_coun", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            }

            storedProcedure.Adicionar_Parametro("@empl_phon", System.Data.SqlDbType.VarChar, Telefone_Pessoal);
            storedProcedure.Adicionar_Parametro("@empl_mobi", System.Data.SqlDbType.VarChar, Celular_Pessoal);
            storedProcedure.Adicionar_Parametro("@empl_fax", System.Data.SqlDbType.VarChar, FAX_Pessoal);
            storedProcedure.Adicionar_Parametro("@empl_inet_addr", System.Data.SqlDbType.VarChar, Site_Pessoal);
            storedProcedure.Adicionar_Parametro("@empl_inet_mail", System.Data.SqlDbType.VarChar, Email_Pessoal);
            // The enum is sent as the text of its number, for example Feminino as "1", matching
            // what _Carregar_Campos compares on load.
            storedProcedure.Adicionar_Parametro("@empl_sex", System.Data.SqlDbType.VarChar, ((int)(Genero)).ToString());
            storedProcedure.Adicionar_Parametro("@empl_birt_date", System.Data.SqlDbType.DateTime, Data_Nascimento, true);
            storedProcedure.Adicionar_Parametro("@empl_nati_fkey", System.Data.SqlDbType.VarChar, myEmpl_nati_fkey, true);
            storedProcedure.Adicionar_Parametro("@empl_ilev_fkey", System.Data.SqlDbType.VarChar, myEmpl_ilev_fkey, true);
            storedProcedure.Adicionar_Parametro("@empl_mars_fkey", System.Data.SqlDbType.VarChar, myEmpl_mars_fkey, true);
            storedProcedure.Adicionar_Parametro("@empl_moth_name", System.Data.SqlDbType.VarChar, Nome_Mae);
            storedProcedure.Adicionar_Parametro("@empl_fath_name", System.Data.SqlDbType.VarChar, Nome_Pai);
            // The integer count is sent as a Decimal parameter and read back with Convert.ToInt32.
            storedProcedure.Adicionar_Parametro("@empl_depe_qty", System.Data.SqlDbType.Decimal, Numero_Dependentes);
            storedProcedure.Adicionar_Parametro("@empl_bank_fkey", System.Data.SqlDbType.VarChar, myEmpl_bank_fkey, true);
            storedProcedure.Adicionar_Parametro("@empl_agen", System.Data.SqlDbType.VarChar, Banco_Agencia);
            storedProcedure.Adicionar_Parametro("@empl_acco", System.Data.SqlDbType.VarChar, Banco_Conta_Corrente);
            storedProcedure.Adicionar_Parametro("@empl_base_sala", System.Data.SqlDbType.Decimal, Salario_Inicial);
            storedProcedure.Adicionar_Parametro("@empl_type_sala", System.Data.SqlDbType.VarChar, ((int)(Tipo_Remuneracao)).ToString());
            // An unset time (decimal.MinValue) is sent as zero; after reload zero converts to
            // midnight of 1 January year 1, which equals DateTime.MinValue, so unset and midnight
            // read back the same.
            if (myEmpl_in___time != decimal.MinValue) storedProcedure.Adicionar_Parametro("@empl_in___time", System.Data.SqlDbType.Decimal, myEmpl_in___time); else storedProcedure.Adicionar_Parametro("@empl_in___time", System.Data.SqlDbType.Decimal, decimal.Zero);
            if (myEmpl_out__time != decimal.MinValue) storedProcedure.Adicionar_Parametro("@empl_out__time", System.Data.SqlDbType.Decimal, myEmpl_out__time); else storedProcedure.Adicionar_Parametro("@empl_out__time", System.Data.SqlDbType.Decimal, decimal.Zero);
            if (myEmpl_lunc_out__time != decimal.MinValue) storedProcedure.Adicionar_Parametro("@empl_lunc_out__time", System.Data.SqlDbType.Decimal, myEmpl_lunc_out__time); else storedProcedure.Adicionar_Parametro("@empl_lunc_out__time", System.Data.SqlDbType.Decimal, decimal.Zero);
            if (myEmpl_lunc_in___time != decimal.MinValue) storedProcedure.Adicionar_Parametro("@empl_lunc_in___time", System.Data.SqlDbType.Decimal, myEmpl_lunc_in___time); else storedProcedure.Adicionar_Parametro("@empl_lunc_in___time", System.Data.SqlDbType.Decimal, decimal.Zero);
            storedProcedure.Adicionar_Parametro("@empl_memo", System.Data.SqlDbType.VarChar, Observacoes);
            // Inativo goes as a Bit; loading reads it back with Convert.ToBoolean without a null
            // check.
            storedProcedure.Adicionar_Parametro("@empl_inativo", System.Data.SqlDbType.Bit, Inativo);
            storedProcedure.Adicionar_Parametro("@empl_carteira_reservista", System.Data.SqlDbType.VarChar, Reservista_Numero);
            storedProcedure.Adicionar_Parametro("@empl_titulo_eleitor", System.Data.SqlDbType.VarChar, Titulo_Eleitor);
            storedProcedure.Adicionar_Parametro("@empl_cnh_numero", System.Data.SqlDbType.VarChar, CNH_Numero);
            storedProcedure.Adicionar_Parametro("@empl_cnh_categorias", System.Data.SqlDbType.VarChar, CNH_Categorias);
            storedProcedure.Adicionar_Parametro("@empl_pis_data_cadastro", System.Data.SqlDbType.DateTime, PIS_Data_Cadastro, true);
            storedProcedure.Adicionar_Parametro("@empl_pis_numero", System.Data.SqlDbType.VarChar, PIS_Numero);
            storedProcedure.Adicionar_Parametro("@empl_data_desligamento", System.Data.SqlDbType.DateTime, Data_Desligamento, true);
            storedProcedure.Adicionar_Parametro("@empl_tipo_sanguineo", System.Data.SqlDbType.VarChar, Tipo_Sanguineo);
            storedProcedure.Adicionar_Parametro("@empl_caracteristicas_fisicas", System.Data.SqlDbType.VarChar, Caracteristicas_Fisicas);
            storedProcedure.Adicionar_Parametro("@empl_natural_de", System.Data.SqlDbType.VarChar, Natuaral_De);
            storedProcedure.Adicionar_Parametro("@empl_fgts_opcao", System.Data.SqlDbType.DateTime, FGTS_Data_Opcao, true);
            storedProcedure.Adicionar_Parametro("@empl_fgts_retratacao", System.Data.SqlDbType.DateTime, FGTS_Data_Retratacao, true);
            storedProcedure.Adicionar_Parametro("@empl_numero_matricula", System.Data.SqlDbType.VarChar, Matricula);
            storedProcedure.Adicionar_Parametro("@empl_titulo_eleitor_zona", System.Data.SqlDbType.VarChar, Titulo_Eleitor_Zona);
            storedProcedure.Adicionar_Parametro("@empl_titulo_eleitor_secao", System.Data.SqlDbType.VarChar, Titulo_Eleitor_Secao);
            storedProcedure.Adicionar_Parametro("@empl_rg_emissor", System.Data.SqlDbType.VarChar, RG_Emissor);
            storedProcedure.Adicionar_Parametro("@empl_periculosidade", System.Data.SqlDbType.VarChar, Observacoes_Periculosidade);
            storedProcedure.Adicionar_Parametro("@empl_jornada_extenso", System.Data.SqlDbType.VarChar, Jornada_Extenso);
            storedProcedure.Adicionar_Parametro("@empl_projeto", System.Data.SqlDbType.VarChar, Empreitada);
            storedProcedure.Adicionar_Parametro("@empl_acco_fkey", System.Data.SqlDbType.VarChar, myEmpl_acco_fkey, true);
            storedProcedure.Adicionar_Parametro("@empl_ramal_1", System.Data.SqlDbType.VarChar, Ramal_1);
            storedProcedure.Adicionar_Parametro("@empl_ramal_2", System.Data.SqlDbType.VarChar, Ramal_2);
            storedProcedure.Adicionar_Parametro("@empl_email_comercial", System.Data.SqlDbType.VarChar, Email_Comercial);
            storedProcedure.Adicionar_Parametro("@empl_imediato_empl_fkey", System.Data.SqlDbType.VarChar, myEmpl_Imediato_Empl_fkey, true);

            // Snapshot taken before the transaction so the catch block can undo the ID and loaded
            // flag that a successful insert call sets inside the try.
            var sID_Anterior = this.ID;
            var xCarregado_Anterior = this.myCarregado;
            try
            {
                // Main row and extension row are written in one transaction, so a failure in the
                // extension step also undoes the insert or update.
                this.myConexao.Transacao_Begin();
                this.myConexao.Executar_Stored_Procedure(storedProcedure);

                // Only for an insert: the returned key becomes ID here, before the extension
                // procedure, which needs it as its foreign key.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = storedProcedure.Retorno_Valor.ToString();
                    myCarregado = true;
                }

                // The extension row is always written through this procedure, on inserts and
                // updates alike, with all ten slots each time.
                storedProcedure = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Salvar_Inserir_Extensao");
                storedProcedure.Adicionar_Parametro("@empxt_empl_fkey", System.Data.SqlDbType.Char, ID);

                // For each slot from 1 to 10 four parameters are added: text, date, number and
                // boolean, so the procedure receives 40 slot parameters plus the employee key.
                for (int cnt = 1; cnt <= cntMaxExtensaoCadastral; cnt++)
                {
                    storedProcedure.Adicionar_Parametro(string.Format("empxt_varchar_{0:00}", cnt), System.Data.SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(cnt));
                    // An unset date (DateTime.MinValue) in a slot goes as DBNull instead of the
                    // minimum date.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(cnt) != System.DateTime.MinValue)
                        storedProcedure.Adicionar_Parametro(string.Format("empxt_datetime_{0:00}", cnt), System.Data.SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(cnt));
                    else
                        storedProcedure.Adicionar_Parametro(string.Format("empxt_datetime_{0:00}", cnt), System.Data.SqlDbType.DateTime, System.DBNull.Value);
                    storedProcedure.Adicionar_Parametro(string.Format("empxt_numeric_{0:00}", cnt), System.Data.SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(cnt));
                    storedProcedure.Adicionar_Parametro(string.Format("empxt_bit_{0:00}", cnt), System.Data.SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(cnt));
                }

                this.myConexao.Executar_Stored_Procedure(storedProcedure);
                // Commits only after both procedures have run; the meaning of the false argument
                // is defined by the connection class.
                this.myConexao.Transacao_Commit(false);
            }
            catch (System.Exception ex)
            {
                // Rolls back both writes and restores the snapshot, so after a failed insert ID is
                // blank again and a retry inserts rather than updates.
                this.myConexao.Transacao_Rollback();
                this.ID = sID_Anterior;
                this.myCarregado = xCarregado_Anterior;
                // The original exception is passed through Traduzir_Erro, and the result of that
                // call is what propagates.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = storedProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Reloads the record from the database by ID, returning true when a row was found and
        /// false otherwise; with no row no property is changed.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call, with a missing-field exception for
            // "ID" translated through Traduzir_Erro.
            if (ID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }


            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Carregar_ID");
            Stored.Adicionar_Parametro("@empl_pkey", System.Data.SqlDbType.Char, ID);

            try
            {
                // Fetches into a DataSet through an adapter; connection or procedure errors are
                // translated and rethrown.
                this.myConexao.Carregar_Stored_Procedure(Stored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Adapter);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first table is inspected, and only when it has rows are the fields
            // overwritten, so a missing ID leaves the object's current values intact.
            if (Stored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stored.Retorno_DataSet);
            }

            bool functionReturnValue = Stored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed after both the copy and the row count are done, because each
            // of them reads from it.
            Stored.Retorno_DataSet.Dispose();
            Stored = null; return functionReturnValue;
        }

        /// <summary>
        /// Copies the first row of the first table into the object; every column named here must
        /// exist in the result, or the indexer throws.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Marks the object as loaded before copying, so the flag is already set if a later
            // conversion throws midway.
            myCarregado = true;

            // ID is overwritten with the stored key as returned, without trimming, unlike most
            // text fields below.
            ID = dsQry.Tables[0].Rows[0]["empl_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["empl_code"].ToString().Trim();

            Inativo = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["empl_inativo"]);

            Nome = dsQry.Tables[0].Rows[0]["empl_desc"].ToString().Trim();
            Apelido = dsQry.Tables[0].Rows[0]["empl_alia"].ToString().Trim();
            Telefone_Comercial = dsQry.Tables[0].Rows[0]["empl_exte"].ToString().Trim();
            Email_Pessoal = dsQry.Tables[0].Rows[0]["empl_inet_mail"].ToString().Trim();
            Ramal_1 = dsQry.Tables[0].Rows[0]["empl_ramal_1"].ToString().Trim();
            Ramal_2 = dsQry.Tables[0].Rows[0]["empl_ramal_2"].ToString().Trim();
            Email_Comercial = dsQry.Tables[0].Rows[0]["empl_email_comercial"].ToString().Trim();
            // Nullable date columns become DateTime.MinValue on DBNull, the same sentinel Salvar
            // uses for no date.
            if (!dsQry.Tables[0].Rows[0]["empl_admi_date"].Equals(System.DBNull.Value)) Data_Admissao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_admi_date"]); else Data_Admissao = System.DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["empl_data_desligamento"].Equals(System.DBNull.Value)) Data_Desligamento = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_data_desligamento"]); else Data_Desligamento = System.DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["empl_birt_date"].Equals(System.DBNull.Value)) Data_Nascimento = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_birt_date"]); else Data_Nascimento = System.DateTime.MinValue;
            Matricula = dsQry.Tables[0].Rows[0]["empl_numero_matricula"].ToString();

            // A new address graph is built on every load, with city, state and country objects
            // created from plain column text and no related lookups.
            Endereco_Pessoal = new clsEndereco(null);
            Endereco_Pessoal.Logradouro = dsQry.Tables[0].Rows[0]["empl_adrr"].ToString();
            Endereco_Pessoal.Numero = dsQry.Tables[0].Rows[0]["empl_numb"].ToString();
            Endereco_Pessoal.Complemento = dsQry.Tables[0].Rows[0]["empl_comp"].ToString();
            Endereco_Pessoal.CEP = dsQry.Tables[0].Rows[0]["empl_zip"].ToString();
            Endereco_Pessoal.Bairro = dsQry.Tables[0].Rows[0]["empl_neib"].ToString();
            Endereco_Pessoal.Cidade = new clsCidade(null);
            // The state is placed under Cidade.UF.Sigla, which Salvar reads back.
            Endereco_Pessoal.Cidade.Nome = dsQry.Tables[0].Rows[0]["empl_city"].ToString(); Endereco_Pessoal.Cidade.UF = new clsUF(null);
            Endereco_Pessoal.Cidade.UF.Sigla = dsQry.Tables[0].Rows[0]["empl_stat"].ToString();
            Endereco_Pessoal.Cidade.Pais = new clsPais(null);
            Endereco_Pessoal.Cidade.Pais.Nome = dsQry.Tables[0].Rows[0]["empl_coun"].ToString();

            Telefone_Pessoal = dsQry.Tables[0].Rows[0]["empl_phon"].ToString();
            FAX_Pessoal = dsQry.Tables[0].Rows[0]["empl_fax"].ToString();
            Celular_Pessoal = dsQry.Tables[0].Rows[0]["empl_mobi"].ToString();
            Site_Pessoal = dsQry.Tables[0].Rows[0]["empl_inet_addr"].ToString();
            Natuaral_De = dsQry.Tables[0].Rows[0]["empl_natural_de"].ToString();

            Nome_Mae = dsQry.Tables[0].Rows[0]["empl_moth_name"].ToString();
            Nome_Pai = dsQry.Tables[0].Rows[0]["empl_fath_name"].ToString();
            // Maps the stored text back to the enum; "-1" or any unexpected text becomes
            // Indefinido.
            if (dsQry.Tables[0].Rows[0]["empl_sex"].ToString() == "0") Genero = eSexo.Masculino; else if (dsQry.Tables[0].Rows[0]["empl_sex"].ToString() == "1") Genero = eSexo.Feminino; else if (dsQry.Tables[0].Rows[0]["empl_sex"].ToString() == "9") Genero = eSexo.Nao_Informado; else Genero = eSexo.Indefinido;
            Tipo_Sanguineo = dsQry.Tables[0].Rows[0]["empl_tipo_sanguineo"].ToString();
            Caracteristicas_Fisicas = dsQry.Tables[0].Rows[0]["empl_caracteristicas_fisicas"].ToString();

            Observacoes = dsQry.Tables[0].Rows[0]["empl_memo"].ToString();

            RG = dsQry.Tables[0].Rows[0]["empl_docu_02"].ToString();
            RG_Emissor = dsQry.Tables[0].Rows[0]["empl_rg_emissor"].ToString();
            CPF = dsQry.Tables[0].Rows[0]["empl_docu_01"].ToString();
            CTPS = dsQry.Tables[0].Rows[0]["empl_docu_03"].ToString();
            Titulo_Eleitor = dsQry.Tables[0].Rows[0]["empl_titulo_eleitor"].ToString();
            Titulo_Eleitor_Zona = dsQry.Tables[0].Rows[0]["empl_titulo_eleitor_zona"].ToString();
            Titulo_Eleitor_Secao = dsQry.Tables[0].Rows[0]["empl_titulo_eleitor_secao"].ToString();
            CBO = dsQry.Tables[0].Rows[0]["empl_docu_04"].ToString();
            Reservista_Numero = dsQry.Tables[0].Rows[0]["empl_carteira_reservista"].ToString();
            if (!dsQry.Tables[0].Rows[0]["empl_fgts_opcao"].Equals(System.DBNull.Value)) FGTS_Data_Opcao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_fgts_opcao"]); else FGTS_Data_Opcao = System.DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["empl_fgts_retratacao"].Equals(System.DBNull.Value)) FGTS_Data_Retratacao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_fgts_retratacao"]); else FGTS_Data_Retratacao = System.DateTime.MinValue;
            CNH_Numero = dsQry.Tables[0].Rows[0]["empl_cnh_numero"].ToString();
            CNH_Categorias = dsQry.Tables[0].Rows[0]["empl_cnh_categorias"].ToString();
            PIS_Numero = dsQry.Tables[0].Rows[0]["empl_pis_numero"].ToString();
            if (!dsQry.Tables[0].Rows[0]["empl_pis_data_cadastro"].Equals(System.DBNull.Value)) PIS_Data_Cadastro = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_pis_data_cadastro"]); else PIS_Data_Cadastro = System.DateTime.MinValue;
            Banco_Agencia = dsQry.Tables[0].Rows[0]["empl_agen"].ToString();
            Banco_Conta_Corrente = dsQry.Tables[0].Rows[0]["empl_acco"].ToString();
            // Maps "0" to "5" to the six payment types; any other text, including an empty one
            // from a null column, becomes Indefinido.
            if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "0") Tipo_Remuneracao = eTpRemuneracao.Horista; else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "1") Tipo_Remuneracao = eTpRemuneracao.Mensalista; else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "2") Tipo_Remuneracao = eTpRemuneracao.Empreitada; else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "3") Tipo_Remuneracao = eTpRemuneracao.Diarista; else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "4") Tipo_Remuneracao = eTpRemuneracao.Comissionado; else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "5") Tipo_Remuneracao = eTpRemuneracao.Outros; else Tipo_Remuneracao = eTpRemuneracao.Indefinido;
            Empreitada = dsQry.Tables[0].Rows[0]["empl_projeto"].ToString();

            // The shift columns are read with Convert.ToDecimal and no DBNull check, so they must
            // hold a number; Salvar writes zero when a time is unset.
            myEmpl_in___time = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_in___time"]);
            myEmpl_out__time = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_out__time"]);
            myEmpl_lunc_out__time = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_lunc_out__time"]);
            myEmpl_lunc_in___time = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_lunc_in___time"]);
            Jornada_Extenso = dsQry.Tables[0].Rows[0]["empl_jornada_extenso"].ToString();
            Observacoes_Periculosidade = dsQry.Tables[0].Rows[0]["empl_periculosidade"].ToString();

            Salario_Inicial = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_base_sala"]);
            Numero_Dependentes = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["empl_depe_qty"]);

            // Each related-object cache is cleared next to its key, so the lazy getters will fetch
            // records matching the new keys.
            myCargo = null;
            myEmpl_posi_fkey = dsQry.Tables[0].Rows[0]["empl_posi_fkey"].ToString();
            myDepartamento = null;
            myEmpl_dept_fkey = dsQry.Tables[0].Rows[0]["empl_dept_fkey"].ToString();
            myImediato = null;
            myEmpl_Imediato_Empl_fkey = dsQry.Tables[0].Rows[0]["empl_imediato_empl_fkey"].ToString();
            myEmpl_bank_fkey = dsQry.Tables[0].Rows[0]["empl_bank_fkey"].ToString();
            myBanco = null;
            myEmpl_nati_fkey = dsQry.Tables[0].Rows[0]["empl_nati_fkey"].ToString();
            myNacionalidade = null;
            myEmpl_ilev_fkey = dsQry.Tables[0].Rows[0]["empl_ilev_fkey"].ToString();
            myGrau_Instrucao = null;
            myEmpl_mars_fkey = dsQry.Tables[0].Rows[0]["empl_mars_fkey"].ToString();
            myEstado_Civil = null;
            myEmpl_acco_fkey = dsQry.Tables[0].Rows[0]["empl_acco_fkey"].ToString();
            myCentro_Custo = null;
            // Only the key of the last user who changed the row is loaded; the user record itself
            // is fetched on first access to Usuario_Alteracao.
            myempl_cuse_fkey = dsQry.Tables[0].Rows[0]["empl_cuse_fkey"].ToString();
            myUsuario_Alteracao = null;
            // Read without a DBNull check, so the row must carry an update date.
            Data_Ultima_Alteracao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_upda_date"]);
            // A DBNull picture clears Foto; otherwise the bytes are decoded as an image.
            if (dsQry.Tables[0].Rows[0]["empl_foto"].Equals(System.DBNull.Value))
                Foto = null;
            else
            {
                try
                {
                    byte[] arrImg = (byte[])dsQry.Tables[0].Rows[0]["empl_foto"];
                    // The stream is not disposed, as Image.FromStream requires the stream to stay
                    // open for the lifetime of the image.
                    System.IO.MemoryStream img_data = new System.IO.MemoryStream(arrImg);
                    Foto = System.Drawing.Image.FromStream(img_data);
                }
                catch
                {
                    // Bytes that cannot be decoded as an image leave Foto null instead of failing
                    // the load.
                    Foto = null;
                }
            }

            // A fresh extension object receives every slot from 1 to 10, with DBNull mapped to
            // empty-slot values: MinValue for dates, zero for numbers and false for booleans; text
            // is trimmed.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int cnt = 1; cnt <= cntMaxExtensaoCadastral; cnt++)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(cnt, dsQry.Tables[0].Rows[0][string.Format("empxt_varchar_{0:00}", cnt)].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][string.Format("empxt_datetime_{0:00}", cnt)].Equals(System.DBNull.Value)) Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(cnt, System.Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("empxt_datetime_{0:00}", cnt)])); else Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(cnt, System.DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][string.Format("empxt_numeric_{0:00}", cnt)].Equals(System.DBNull.Value)) Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(cnt, System.Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("empxt_numeric_{0:00}", cnt)])); else Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(cnt, decimal.Zero);
                if (!dsQry.Tables[0].Rows[0][string.Format("empxt_bit_{0:00}", cnt)].Equals(System.DBNull.Value)) Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(cnt, System.Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("empxt_bit_{0:00}", cnt)])); else Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(cnt, false);
            }
        }
        /// <summary>
        /// Writes only the picture column for the stored record; a null image clears it, and the
        /// in-memory Foto is not changed.
        /// </summary>
        public void Atualizar_Foto(System.Drawing.Image objImagem)
        {
            // The record must have been saved or loaded, since the update is keyed by ID.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Atualizar_Foto");
            Stored.Adicionar_Parametro("@empl_pkey", System.Data.SqlDbType.Char, ID);

            // A non-null image is converted to JPEG bytes before sending, so the stored picture is
            // JPEG whatever format it was given in.
            if (objImagem != null)
                Stored.Adicionar_Parametro("@empl_foto", System.Data.SqlDbType.Image, CALTARIX.Funcoes.Imagens.Converter(objImagem, System.Drawing.Imaging.ImageFormat.Jpeg));
            else
                Stored.Adicionar_Parametro("@empl_foto", System.Data.SqlDbType.Image, System.DBNull.Value);

            this.myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Adds one pay entry for this employee as the session user; it runs on its own, outside
        /// Salvar's transaction, and relies on ID already holding a stored key.
        /// </summary>
        public void Adicionar_Remuneracao(System.DateTime data, decimal valor, string descritivo)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Remuneracao");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@emsl_empl_fkey", System.Data.SqlDbType.Char, ID);
            Stored.Adicionar_Parametro("@emsl_data", System.Data.SqlDbType.DateTime, data);
            Stored.Adicionar_Parametro("@emsl_valor", System.Data.SqlDbType.Money, valor);
            Stored.Adicionar_Parametro("@emsl_periodo", System.Data.SqlDbType.VarChar, descritivo);

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Removes a pay entry by its key, which must be GUID text, since Guid.Parse throws
        /// FormatException otherwise.
        /// </summary>
        public void Remover_Remuneracao(string sEmsl_pkey)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Remuneracao");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@emsl_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sEmsl_pkey));

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Adds one beneficiary for this employee, recorded under the session user, outside any
        /// transaction started here.
        /// </summary>
        public void Adicionar_Beneficiario(string nome, System.DateTime nascimento, string cpf, string parentesco)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Beneficiario");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@embn_empl_fkey", System.Data.SqlDbType.Char, ID);
            Stored.Adicionar_Parametro("@embn_nome", System.Data.SqlDbType.VarChar, nome);
            Stored.Adicionar_Parametro("@embn_nascimento", System.Data.SqlDbType.DateTime, nascimento);
            Stored.Adicionar_Parametro("@embn_parentesco", System.Data.SqlDbType.VarChar, parentesco);
            Stored.Adicionar_Parametro("@embn_cpf", System.Data.SqlDbType.VarChar, cpf);

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Removes a beneficiary by its GUID key; non-GUID text makes Guid.Parse throw before the
        /// procedure runs.
        /// </summary>
        public void Remover_Beneficiario(string sEmsl_pkey)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Beneficiario");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@embn_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sEmsl_pkey));

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Records one leave period for this employee; the dates are sent as given, without
        /// checking their order.
        /// </summary>
        public void Adicionar_Afastamento(System.DateTime saida, System.DateTime retorno, string motivo)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Afastamento");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@emaf_empl_fkey", System.Data.SqlDbType.Char, ID);
            Stored.Adicionar_Parametro("@emaf_data_saida", System.Data.SqlDbType.DateTime, saida);
            Stored.Adicionar_Parametro("@emaf_data_retorno", System.Data.SqlDbType.DateTime, retorno);
            Stored.Adicionar_Parametro("@emaf_motivo", System.Data.SqlDbType.VarChar, motivo);

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Removes a leave period by its GUID key; the text must parse as a GUID.
        /// </summary>
        public void Remover_Afastamento(string sEmaf_pkey)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Afastamento");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@emaf_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sEmaf_pkey));

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Records one union contribution for this employee, with the amount sent as Money.
        /// </summary>
        public void Adicionar_Contribuicao_Sindical(string numero_guia, System.DateTime data, decimal valor, string nome_sindicato)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Contribuicao_Sindical");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@emcs_empl_fkey", System.Data.SqlDbType.Char, ID);
            Stored.Adicionar_Parametro("@emcs_num_guia", System.Data.SqlDbType.VarChar, numero_guia);
            Stored.Adicionar_Parametro("@emcs_data", System.Data.SqlDbType.DateTime, data);
            Stored.Adicionar_Parametro("@emcs_valor", System.Data.SqlDbType.Money, valor);
            Stored.Adicionar_Parametro("@emcs_nome_sindicato", System.Data.SqlDbType.VarChar, nome_sindicato);

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Removes a union contribution by its GUID key; the text must parse as a GUID.
        /// </summary>
        public void Remover_Contribuicao_Sindical(string sEmaf_pkey)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Contribuicao_Sindical");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@emcs_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sEmaf_pkey));

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Records a vacation period and the reference period it belongs to, as four dates passed
        /// through unchanged.
        /// </summary>
        public void Adicionar_Ferias(System.DateTime data_de, System.DateTime data_ate, System.DateTime data_ref_de, System.DateTime data_ref_ate)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Ferias");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@emfr_empl_fkey", System.Data.SqlDbType.Char, ID);
            Stored.Adicionar_Parametro("@emfr_inicio", System.Data.SqlDbType.DateTime, data_de);
            Stored.Adicionar_Parametro("@emfr_fim", System.Data.SqlDbType.DateTime, data_ate);
            Stored.Adicionar_Parametro("@emfr_referente_inicio", System.Data.SqlDbType.DateTime, data_ref_de);
            Stored.Adicionar_Parametro("@emfr_referente_fim", System.Data.SqlDbType.DateTime, data_ref_ate);

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Removes a vacation entry by its GUID key; the text must parse as a GUID.
        /// </summary>
        public void Remover_Ferias(string sEmfr_pkey)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Ferias");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@emfr_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sEmfr_pkey));

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Turns a fraction of a day into a time of day on 1 January of year 1; the value must be
        /// below 1, since 1 or more yields an hour of 24 or above, which the DateTime constructor
        /// rejects.
        /// </summary>
        private System.DateTime Decimal_To_Date(decimal numero)
        {
            // decimal.MinValue and any negative value both mean no time and return
            // DateTime.MinValue.
            if (numero == decimal.MinValue || numero < 0) return System.DateTime.MinValue;
            // Converts to whole seconds with rounding, so a stored fraction such as 45000/86400,
            // which multiplies back to slightly under 45000, still yields 45000 seconds, that is
            // 12:30:00.
            decimal numero_tratado = System.Math.Round(numero * 24 * 60 * 60, System.MidpointRounding.AwayFromZero);

            // Splits the seconds: for 32400 seconds, hour is 32400/3600 = 9, minute is (32400 %
            // 3600)/60 = 0 and second is 0.
            int hora = (int)System.Math.Truncate(numero_tratado / 3600);
            int minuto = (int)System.Math.Truncate((numero_tratado % 3600) / 60);
            int segundo = (int)System.Math.Truncate(numero_tratado % 60);

            return new System.DateTime(1, 1, 1, hora, minuto, segundo);
        }
        /// <summary>
        /// Turns the time-of-day part of a DateTime into a fraction of a day, dropping the date and
        /// milliseconds; midnight gives zero.
        /// </summary>
        private decimal Time_To_Decimal(System.DateTime horario)
        {
            // For example 12:30:15 gives 3600·12 + 60·30 + 15 = 45015 seconds.
            decimal segundos = 3600 * horario.Hour + 60 * horario.Minute + horario.Second;

            // Dividing by the 86400 seconds in a day keeps the result in the range 0 to just under
            // 1, for example 45015/86400 ≈ 0.52101.
            decimal decimalequivalente = segundos / 86400;

            return decimalequivalente;
        }
        /// <summary>
        /// Records protective equipment given to this employee, with the product key and date, the
        /// session user and the numeric session ID.
        /// </summary>
        public void Adicionar_EPI(string sEpepi_prod_fkey, System.DateTime data_registro)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_EPI");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@epepi_empl_fkey", System.Data.SqlDbType.Char, ID);
            Stored.Adicionar_Parametro("@epepi_prod_fkey", System.Data.SqlDbType.Char, sEpepi_prod_fkey);
            Stored.Adicionar_Parametro("@epepi_data_registro", System.Data.SqlDbType.DateTime, data_registro);
            Stored.Adicionar_Parametro("@epepi_sessa_id", System.Data.SqlDbType.Int, mySessao.ID);

            myConexao.Executar_Stored_Procedure(Stored);
        }
        /// <summary>
        /// Removes an equipment record by integer key; Convert.ToInt32 throws FormatException on
        /// non-numeric text and turns null into 0.
        /// </summary>
        public void Remover_EPI(string sEpepi_id)
        {
            CALTARIX.Stored_Procedure Stored = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_EPI");
            Stored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            Stored.Adicionar_Parametro("@epepi_id", System.Data.SqlDbType.Int, System.Convert.ToInt32(sEpepi_id));

            myConexao.Executar_Stored_Procedure(Stored);
        }
    }
}
