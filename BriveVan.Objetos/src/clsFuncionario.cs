/*
 * Maps one employee record to and from SQL Server stored procedures through the shared connection
 * and session held by the base class. Salvar writes every scalar field in one transaction: first
 * the main record (insert or update, chosen by whether ID is blank), then the fixed set of
 * extension slots keyed by the resulting ID. Carregar fetches the row by ID and hands it to
 * _Carregar_Campos, which fills the fields and holds related records only as key strings; the
 * matching object properties load them lazily on first read. The remaining methods each run one
 * stored procedure for the photo or for a child list (pay entries, beneficiaries, leaves, union
 * fees, vacations, protective equipment), always passing the session user's ID.
 */
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Employee entity. Plain fields are auto-properties; each related record is kept as a private
    /// key string plus a cached object that is built on demand, and Salvar sends only the keys.
    /// </summary>
    public class clsFuncionario : ClasseBase
    {
        #region Enums

        /// <summary>
        /// Stored as the integer text of the member ("0", "1", "9"); _Carregar_Campos maps any
        /// other stored text, including "-1", to Indefinido.
        /// </summary>
        public enum eSexo
        {
            Indefinido = -1,

            Masculino = 0,
            Feminino = 1,
            Nao_Informado = 9
        }
        
        /// <summary>
        /// Saved as the integer text of the member; on load only "0" to "5" map to a named kind and
        /// anything else becomes Indefinido.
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

        #endregion

        #region Properties

        /// <summary>
        /// Number of slots per value kind in Extensao_Cadastral. Salvar and _Carregar_Campos both
        /// loop i = 1 to this value, so changing it changes the parameter and column names they use
        /// (suffixes 01 to 10 now).
        /// </summary>
        private const int cntMaxExtensaoCadastral = 10;

        /// <summary>
        /// Blank means the record has not been inserted yet: Salvar uses this to choose insert over
        /// update, and Carregar and Atualizar_Foto refuse to run without it.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Codigo { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Apelido { get; set; } = string.Empty;

        public bool Inativo { get; set; }

        public string Telefone_Comercial { get; set; } = string.Empty;

        public string Ramal_1 { get; set; } = string.Empty;

        public string Ramal_2 { get; set; } = string.Empty;

        public string Email_Comercial { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue stands for "no date": _Carregar_Campos sets it when the column is
        /// NULL, and Salvar passes the value as is with the last flag set to true, as it does for
        /// the other optional dates.
        /// </summary>
        public DateTime Data_Admissao { get; set; } = DateTime.MinValue;

        public DateTime Data_Desligamento { get; set; } = DateTime.MinValue;

        public DateTime Data_Nascimento { get; set; } = DateTime.MinValue;

        public string Matricula { get; set; } = string.Empty;

        /// <summary>
        /// Read-only view of the key behind Cargo; it changes only through the Cargo setter or a
        /// load.
        /// </summary>
        public string Cargo_ID
        {
            get
            {
                return this.myEmpl_posi_fkey;
            }
        }

        private string myEmpl_posi_fkey = string.Empty;

        private clsCargo myCargo = null;
        /// <summary>
        /// Lazily loaded related record. The first read with a non-blank key and no cached object
        /// builds and loads it; later reads return the cached object until a load or the setter
        /// replaces it.
        /// </summary>
        public clsCargo Cargo
        {
            get
            {
                // Skipped when the key is blank, so the getter returns null; when the load finds
                // no row, the object is still cached holding just the ID.
                if (this.myCargo == null && !myEmpl_posi_fkey.IsNullOrWhiteSpace())
                {
                    // With the shared connection open, the related object reuses it and therefore
                    // takes part in any transaction running on it.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCargo = new clsCargo(mySessao, this.myConexao);
                        this.myCargo.ID = this.myEmpl_posi_fkey;
                        this.myCargo.Carregar();
                    }
                    else
                    {
                        // With the shared connection closed, the related object opens its own
                        // connection from the same connection string and closes it right after
                        // loading, leaving the shared connection untouched.
                        this.myCargo = new clsCargo(this.mySessao, this.myConexao.String_Conexao);
                        this.myCargo.ID = this.myEmpl_posi_fkey;
                        this.myCargo.Carregar();
                        this.myCargo.Conexao.Fechar();
                    }
                }

                return this.myCargo;
            }
            set
            {
                // The setter never loads anything; it only caches the given object and copies its
                // ID into the key, so the object should already carry its ID when assigned.
                this.myCargo = value;

                // Assigning null clears the key, so Salvar then sends an empty key.
                if (value != null)
                    this.myEmpl_posi_fkey = this.myCargo.ID;
                else
                    this.myEmpl_posi_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Read-only view of the key behind Departamento.
        /// </summary>
        public string Departamento_ID
        {
            get
            {
                return this.myEmpl_dept_fkey;
            }
        }

        private string myEmpl_dept_fkey = string.Empty;

        private clsDepartamento myDepartamento = null;
        public clsDepartamento Departamento
        {
            get
            {
                // Same lazy pattern as Cargo: load once when the cache is empty and the key is
                // non-blank, reusing the open shared connection or else a short-lived one of its
                // own.
                if (this.myDepartamento == null && !myEmpl_dept_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myDepartamento = new clsDepartamento(mySessao, this.myConexao);
                        this.myDepartamento.ID = this.myEmpl_dept_fkey;
                        this.myDepartamento.Carregar();
                    }
                    else
                    {
                        this.myDepartamento = new clsDepartamento(this.mySessao, this.myConexao.String_Conexao);
                        this.myDepartamento.ID = this.myEmpl_dept_fkey;
                        this.myDepartamento.Carregar();
                        this.myDepartamento.Conexao.Fechar();
                    }
                }

                return this.myDepartamento;
            }
            set
            {
                this.myDepartamento = value;

                if (value != null)
                    this.myEmpl_dept_fkey = this.myDepartamento.ID;
                else
                    this.myEmpl_dept_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Read-only view of the key behind Banco.
        /// </summary>
        public string Banco_ID
        {
            get
            {
                return this.myEmpl_bank_fkey;
            }
        }

        private string myEmpl_bank_fkey = string.Empty;

        private clsBanco myBanco = null;
        public clsBanco Banco
        {
            get
            {
                // Same lazy pattern as Cargo, keyed by myEmpl_bank_fkey.
                if (this.myBanco == null && !myEmpl_bank_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myBanco = new clsBanco(mySessao, this.myConexao);
                        this.myBanco.ID = this.myEmpl_bank_fkey;
                        this.myBanco.Carregar();
                    }
                    else
                    {
                        this.myBanco = new clsBanco(this.mySessao, this.myConexao.String_Conexao);
                        this.myBanco.ID = this.myEmpl_bank_fkey;
                        this.myBanco.Carregar();
                        this.myBanco.Conexao.Fechar();
                    }
                }

                return this.myBanco;
            }
            set
            {
                this.myBanco = value;

                if (value != null)
                    this.myEmpl_bank_fkey = this.myBanco.ID;
                else
                    this.myEmpl_bank_fkey = string.Empty;
            }
        }

        public string Telefone_Pessoal { get; set; } = string.Empty;

        /// <summary>
        /// Read-only view of the key behind Nacionalidade.
        /// </summary>
        public string Nacionalidade_ID
        {
            get
            {
                return this.myEmpl_nati_fkey;
            }
        }

        private string myEmpl_nati_fkey = string.Empty;

        private clsNacionalidade myNacionalidade = null;
        public clsNacionalidade Nacionalidade
        {
            get
            {
                // Same lazy pattern as Cargo, keyed by myEmpl_nati_fkey.
                if (this.myNacionalidade == null && !myEmpl_nati_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myNacionalidade = new clsNacionalidade(mySessao, this.myConexao);
                        this.myNacionalidade.ID = this.myEmpl_nati_fkey;
                        this.myNacionalidade.Carregar();
                    }
                    else
                    {
                        this.myNacionalidade = new clsNacionalidade(this.mySessao, this.myConexao.String_Conexao);
                        this.myNacionalidade.ID = this.myEmpl_nati_fkey;
                        this.myNacionalidade.Carregar();
                        this.myNacionalidade.Conexao.Fechar();
                    }
                }

                return this.myNacionalidade;
            }
            set
            {
                this.myNacionalidade = value;

                if (value != null)
                    this.myEmpl_nati_fkey = this.myNacionalidade.ID;
                else
                    this.myEmpl_nati_fkey = string.Empty;
            }
        }

        public string FAX_Pessoal { get; set; } = string.Empty;

        public string Celular_Pessoal { get; set; } = string.Empty;

        public string Email_Pessoal { get; set; } = string.Empty;

        public string Site_Pessoal { get; set; } = string.Empty;

        public string Natuaral_De { get; set; } = string.Empty;

        public string Nome_Mae { get; set; } = string.Empty;

        public string Nome_Pai { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to Nao_Informado, which is saved as "9".
        /// </summary>
        public eSexo Genero { get; set; } = eSexo.Nao_Informado;

        public string Tipo_Sanguineo { get; set; } = string.Empty;

        public string Caracteristicas_Fisicas { get; set; } = string.Empty;

        /// <summary>
        /// Read-only view of the key behind Grau_Instrucao.
        /// </summary>
        public string Grau_Instrucao_ID
        {
            get
            {
                return this.myEmpl_ilev_fkey;
            }
        }

        private string myEmpl_ilev_fkey = string.Empty;

        private clsGrau_Instrucao myGrau_Instrucao = null;
        public clsGrau_Instrucao Grau_Instrucao
        {
            get
            {
                // Same lazy pattern as Cargo, keyed by myEmpl_ilev_fkey.
                if (this.myGrau_Instrucao == null && !myEmpl_ilev_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myGrau_Instrucao = new clsGrau_Instrucao(mySessao, this.myConexao);
                        this.myGrau_Instrucao.ID = this.myEmpl_ilev_fkey;
                        this.myGrau_Instrucao.Carregar();
                    }
                    else
                    {
                        this.myGrau_Instrucao = new clsGrau_Instrucao(this.mySessao, this.myConexao.String_Conexao);
                        this.myGrau_Instrucao.ID = this.myEmpl_ilev_fkey;
                        this.myGrau_Instrucao.Carregar();
                        this.myGrau_Instrucao.Conexao.Fechar();
                    }
                }

                return this.myGrau_Instrucao;
            }
            set
            {
                this.myGrau_Instrucao = value;

                if (value != null)
                    this.myEmpl_ilev_fkey = this.myGrau_Instrucao.ID;
                else
                    this.myEmpl_ilev_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Read-only view of the key behind Estado_Civil.
        /// </summary>
        public string Estado_Civil_ID
        {
            get
            {
                return this.myEmpl_mars_fkey;
            }
        }

        private string myEmpl_mars_fkey = string.Empty;

        private clsEstado_Civil myEstado_Civil = null;
        public clsEstado_Civil Estado_Civil
        {
            get
            {
                // Same lazy pattern as Cargo, keyed by myEmpl_mars_fkey.
                if (this.myEstado_Civil == null && !myEmpl_mars_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myEstado_Civil = new clsEstado_Civil(mySessao, this.myConexao);
                        this.myEstado_Civil.ID = this.myEmpl_mars_fkey;
                        this.myEstado_Civil.Carregar();
                    }
                    else
                    {
                        this.myEstado_Civil = new clsEstado_Civil(this.mySessao, this.myConexao.String_Conexao);
                        this.myEstado_Civil.ID = this.myEmpl_mars_fkey;
                        this.myEstado_Civil.Carregar();
                        this.myEstado_Civil.Conexao.Fechar();
                    }
                }

                return this.myEstado_Civil;
            }
            set
            {
                this.myEstado_Civil = value;

                if (value != null)
                    this.myEmpl_mars_fkey = this.myEstado_Civil.ID;
                else
                    this.myEmpl_mars_fkey = string.Empty;
            }
        }

        public string Nome_Conjuge { get; set; } = string.Empty;

        /// <summary>
        /// Sent as a Decimal parameter and read back with Convert.ToInt32, so a NULL column makes
        /// the load throw.
        /// </summary>
        public int Numero_Dependentes { get; set; }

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

        public DateTime FGTS_Data_Opcao { get; set; } = DateTime.MinValue;

        public DateTime FGTS_Data_Retratacao { get; set; } = DateTime.MinValue;

        public string CNH_Numero { get; set; } = string.Empty;

        public string CNH_Categorias { get; set; } = string.Empty;

        public string PIS_Numero { get; set; } = string.Empty;

        public DateTime PIS_Data_Cadastro { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Read back with Convert.ToDecimal, which throws on a NULL column.
        /// </summary>
        public decimal Salario_Inicial { get; set; }

        public string Banco_Agencia { get; set; } = string.Empty;

        public string Banco_Conta_Corrente { get; set; } = string.Empty;

        /// <summary>
        /// Read-only view of the key behind Centro_Custo.
        /// </summary>
        public string Centro_Custo_ID
        {
            get
            {
                return this.myEmpl_acco_fkey;
            }
        }

        private string myEmpl_acco_fkey = string.Empty;

        private clsCentro_Custo_Receita myCentro_Custo = null;
        public clsCentro_Custo_Receita Centro_Custo
        {
            get
            {
                // Same lazy pattern as Cargo, but the loaded type is clsCentro_Custo_Receita,
                // keyed by myEmpl_acco_fkey.
                if (this.myCentro_Custo == null && !myEmpl_acco_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCentro_Custo = new clsCentro_Custo_Receita(mySessao, this.myConexao);
                        this.myCentro_Custo.ID = this.myEmpl_acco_fkey;
                        this.myCentro_Custo.Carregar();
                    }
                    else
                    {
                        this.myCentro_Custo = new clsCentro_Custo_Receita(this.mySessao, this.myConexao.String_Conexao);
                        this.myCentro_Custo.ID = this.myEmpl_acco_fkey;
                        this.myCentro_Custo.Carregar();
                        this.myCentro_Custo.Conexao.Fechar();
                    }
                }

                return this.myCentro_Custo;
            }
            set
            {
                this.myCentro_Custo = value;

                if (value != null)
                    this.myEmpl_acco_fkey = this.myCentro_Custo.ID;
                else
                    this.myEmpl_acco_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Holds cntMaxExtensaoCadastral slots each of text, date, number and flag, addressed
        /// 1-based. _Carregar_Campos replaces the whole object, so references taken earlier go
        /// stale after a load.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        /// Defaults to Mensalista, saved as "1".
        /// </summary>
        public eTpRemuneracao Tipo_Remuneracao { get; set; } = eTpRemuneracao.Mensalista;

        public string Empreitada { get; set; } = string.Empty;

        /// <summary>
        /// Work start time kept as a fraction of a day (0.5 is 12:00:00). The constructor arguments
        /// build a negative sentinel that marks "not set"; Salvar compares against exactly this
        /// value and sends 0 in its place.
        /// </summary>
        private decimal myEmpl_in___time = new decimal(-1, -1, -1, true, 0);
        /// <summary>
        /// Converts on every access rather than caching a DateTime, so only the time of day
        /// survives: the date part and milliseconds of an assigned value are dropped.
        /// </summary>
        public DateTime Jornada_Entrada
        {
            get
            {
                return Decimal_To_Date(this.myEmpl_in___time);
            }
            set
            {
                // Assigning DateTime.MinValue stores 0 rather than the sentinel. That is harmless
                // because 0 and the sentinel both read back as DateTime.MinValue.
                this.myEmpl_in___time = Time_To_Decimal(value);
            }
        }

        /// <summary>
        /// Work end time as a fraction of a day, starting at the same "not set" sentinel.
        /// </summary>
        private decimal myEmpl_out__time = new decimal(-1, -1, -1, true, 0);
        public DateTime Jornada_Saida
        {
            get
            {
                return Decimal_To_Date(this.myEmpl_out__time);
            }
            set
            {
                this.myEmpl_out__time = Time_To_Decimal(value);
            }
        }

        /// <summary>
        /// Lunch break start as a fraction of a day, starting at the same sentinel.
        /// </summary>
        private decimal myEmpl_lunc_out__time = new decimal(-1, -1, -1, true, 0);
        public DateTime Jornada_Almoco_Saida
        {
            get
            {
                return Decimal_To_Date(this.myEmpl_lunc_out__time);
            }
            set
            {
                this.myEmpl_lunc_out__time = Time_To_Decimal(value);
            }
        }

        /// <summary>
        /// Lunch break end as a fraction of a day, starting at the same sentinel.
        /// </summary>
        private decimal myEmpl_lunc_in___time = new decimal(-1, -1, -1, true, 0);
        public DateTime Jornada_Almoco_Retorno
        {
            get
            {
                return Decimal_To_Date(this.myEmpl_lunc_in___time);
            }
            set
            {
                this.myEmpl_lunc_in___time = Time_To_Decimal(value);
            }
        }

        public string Jornada_Extenso { get; set; } = string.Empty;

        public string Observacoes_Periculosidade { get; set; } = string.Empty;

        /// <summary>
        /// Filled only from the loaded row. Salvar does not send it, so it keeps its old value
        /// after a save until the next Carregar.
        /// </summary>
        public DateTime Data_Ultima_Alteracao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Key of the user behind the last change, read from the row. Salvar sends the current
        /// session user instead of this value.
        /// </summary>
        public string Usuario_Alteracao_ID
        {
            get
            {
                return this.myempl_cuse_fkey;
            }
        }

        private string myempl_cuse_fkey = string.Empty;

        private clsUsuario myUsuario_Alteracao = null;
        /// <summary>
        /// Read-only lazy property with the same loading pattern as Cargo; there is no setter
        /// because the key comes only from loaded data.
        /// </summary>
        public clsUsuario Usuario_Alteracao
        {
            get
            {
                if (this.myUsuario_Alteracao == null && !myempl_cuse_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myUsuario_Alteracao = new clsUsuario(mySessao, this.myConexao);
                        this.myUsuario_Alteracao.ID = this.myempl_cuse_fkey;
                        this.myUsuario_Alteracao.Carregar();
                    }
                    else
                    {
                        this.myUsuario_Alteracao = new clsUsuario(this.mySessao, this.myConexao.String_Conexao);
                        this.myUsuario_Alteracao.ID = this.myempl_cuse_fkey;
                        this.myUsuario_Alteracao.Carregar();
                        this.myUsuario_Alteracao.Conexao.Fechar();
                    }
                }

                return this.myUsuario_Alteracao;
            }
        }

        /// <summary>
        /// Read-only view of the key behind Imediato.
        /// </summary>
        public string Imediato_ID
        {
            get
            {
                return this.myEmpl_Imediato_Empl_fkey;
            }
        }

        private string myEmpl_Imediato_Empl_fkey = string.Empty;

        private clsFuncionario myImediato = null;
        /// <summary>
        /// Refers to another clsFuncionario. Loading it fills only that one employee; its own
        /// Imediato is loaded only if someone reads it, so a chain of managers is never walked on
        /// its own.
        /// </summary>
        public clsFuncionario Imediato
        {
            get
            {
                // Same lazy pattern as Cargo, using this class's own Carregar on the new instance.
                if (this.myImediato == null && !myEmpl_Imediato_Empl_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myImediato = new clsFuncionario(mySessao, this.myConexao);
                        this.myImediato.ID = this.myEmpl_Imediato_Empl_fkey;
                        this.myImediato.Carregar();
                    }
                    else
                    {
                        this.myImediato = new clsFuncionario(this.mySessao, this.myConexao.String_Conexao);
                        this.myImediato.ID = this.myEmpl_Imediato_Empl_fkey;
                        this.myImediato.Carregar();
                        this.myImediato.Conexao.Fechar();
                    }
                }

                return this.myImediato;
            }
            set
            {
                this.myImediato = value;

                if (value != null)
                    this.myEmpl_Imediato_Empl_fkey = this.myImediato.ID;
                else
                    this.myEmpl_Imediato_Empl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Filled by _Carregar_Campos from the stored bytes. Salvar does not write it; the photo is
        /// written only through Atualizar_Foto.
        /// </summary>
        public Image Foto { get; set; } = null;

        /// <summary>
        /// When null, Salvar sends DBNull for every address column. After a load it is never null,
        /// since _Carregar_Campos always builds one.
        /// </summary>
        public clsEndereco Endereco_Pessoal { get; set; } = null;

        #endregion

        /// <summary>
        /// The cast makes the null argument pick the base constructor that takes a clsSessao.
        /// Salvar and the child-record methods read mySessao.Usuario, so an instance built this way
        /// needs a session before it can write.
        /// </summary>
        public clsFuncionario() : base((clsSessao)null) { }
        /// <summary>
        /// Uses whatever connection the base class sets up from the session alone.
        /// </summary>
        public clsFuncionario(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Gives the instance its own connection from the string; the lazy getters use the same
        /// path for related records when the shared connection is closed.
        /// </summary>
        public clsFuncionario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares an existing connection, so this instance's calls join the same transaction state
        /// as the caller's.
        /// </summary>
        public clsFuncionario(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Inserts when ID is blank, otherwise updates, then rewrites the extension slots, all
        /// inside one transaction on myConexao. On success after an insert, ID holds the key
        /// returned by the procedure and the object counts as loaded.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;

            // Only the insert path declares the return parameter and sends Codigo; the update path
            // identifies the row by @empl_pkey and does not send Codigo.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Salvar_Inserir");

                // Receives the new primary key (up to 12 characters), read after execution through
                // Retorno_Valor.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 12);
                objSP.Adicionar_Parametro("@empl_code", SqlDbType.VarChar, this.Codigo, false);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@empl_pkey", SqlDbType.VarChar, this.ID, false);
            }

            // The changing user always comes from the session, not from Usuario_Alteracao_ID, so
            // mySessao and its Usuario must be set.
            objSP.Adicionar_Parametro("@empl_cuse_fkey", SqlDbType.VarChar, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@empl_posi_fkey", SqlDbType.VarChar, this.myEmpl_posi_fkey, false);
            objSP.Adicionar_Parametro("@empl_dept_fkey", SqlDbType.VarChar, this.myEmpl_dept_fkey, false);
            objSP.Adicionar_Parametro("@empl_desc", SqlDbType.VarChar, this.Nome, false);
            objSP.Adicionar_Parametro("@empl_alia", SqlDbType.VarChar, this.Apelido, false);
            objSP.Adicionar_Parametro("@empl_exte", SqlDbType.VarChar, this.Telefone_Comercial, false);
            objSP.Adicionar_Parametro("@empl_admi_date", SqlDbType.DateTime, this.Data_Admissao, true);
            objSP.Adicionar_Parametro("@empl_docu_01", SqlDbType.VarChar, this.CPF, false);
            objSP.Adicionar_Parametro("@empl_docu_02", SqlDbType.VarChar, this.RG, false);
            objSP.Adicionar_Parametro("@empl_docu_03", SqlDbType.VarChar, this.CTPS, false);
            objSP.Adicionar_Parametro("@empl_docu_04", SqlDbType.VarChar, this.CBO, false);

            // Address parameters are always added, as real values or as DBNull, so both procedures
            // get the same parameter list whether or not an address exists.
            if (this.Endereco_Pessoal != null)
            {
                objSP.Adicionar_Parametro("@empl_adrr", SqlDbType.VarChar, this.Endereco_Pessoal.Logradouro, false);
                objSP.Adicionar_Parametro("@empl_numb", SqlDbType.VarChar, this.Endereco_Pessoal.Numero, false);
                objSP.Adicionar_Parametro("@empl_comp", SqlDbType.VarChar, this.Endereco_Pessoal.Complemento, false);
                objSP.Adicionar_Parametro("@empl_zip", SqlDbType.VarChar, this.Endereco_Pessoal.CEP, false);
                objSP.Adicionar_Parametro("@empl_neib", SqlDbType.VarChar, this.Endereco_Pessoal.Bairro, false);
                objSP.Adicionar_Parametro("@empl_stat", SqlDbType.VarChar, this.Endereco_Pessoal.UF, false);

                // When Cidade is set, Cidade.Pais is dereferenced directly and must not be null.
                if (this.Endereco_Pessoal.Cidade != null)
                {
                    objSP.Adicionar_Parametro("@empl_city", SqlDbType.VarChar, this.Endereco_Pessoal.Cidade.Nome, false);
                    objSP.Adicionar_Parametro("@empl_coun", SqlDbType.VarChar, this.Endereco_Pessoal.Cidade.Pais.Nome, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@empl_city", SqlDbType.VarChar, DBNull.Value, false);
                    objSP.Adicionar_Parametro("@empl_coun", SqlDbType.VarChar, DBNull.Value, false);
                }
            }
            else
            {
                objSP.Adicionar_Parametro("@empl_adrr", SqlDbType.VarChar, DBNull.Value, false);
                objSP.Adicionar_Parametro("@empl_numb", SqlDbType.VarChar, DBNull.Value, false);
                objSP.Adicionar_Parametro("@empl_comp", SqlDbType.VarChar, DBNull.Value, false);
                objSP.Adicionar_Parametro("@empl_zip", SqlDbType.VarChar, DBNull.Value, false);
                objSP.Adicionar_Parametro("@empl_neib", SqlDbType.VarChar, DBNull.Value, false);
                objSP.Adicionar_Parametro("@empl_city", SqlDbType.VarChar, DBNull.Value, false);
                objSP.Adicionar_Parametro("@empl_stat", SqlDbType.VarChar, DBNull.Value, false);
                objSP.Adicionar_Parametro("@empl_coun", SqlDbType.VarChar, DBNull.Value, false);
            }

            objSP.Adicionar_Parametro("@empl_phon", SqlDbType.VarChar, this.Telefone_Pessoal, false);
            objSP.Adicionar_Parametro("@empl_mobi", SqlDbType.VarChar, this.Celular_Pessoal, false);
            objSP.Adicionar_Parametro("@empl_fax", SqlDbType.VarChar, this.FAX_Pessoal, false);
            objSP.Adicionar_Parametro("@empl_inet_addr", SqlDbType.VarChar, this.Site_Pessoal, false);
            objSP.Adicionar_Parametro("@empl_inet_mail", SqlDbType.VarChar, this.Email_Pessoal, false);
            // Enums travel as their integer text. For example, Feminino is sent as "1", which
            // _Carregar_Campos maps back to Feminino.
            objSP.Adicionar_Parametro("@empl_sex", SqlDbType.VarChar, ((int)this.Genero).ToString(), false);
            objSP.Adicionar_Parametro("@empl_birt_date", SqlDbType.DateTime, this.Data_Nascimento, true);
            objSP.Adicionar_Parametro("@empl_nati_fkey", SqlDbType.VarChar, this.myEmpl_nati_fkey, true);
            objSP.Adicionar_Parametro("@empl_ilev_fkey", SqlDbType.VarChar, this.myEmpl_ilev_fkey, true);
            objSP.Adicionar_Parametro("@empl_mars_fkey", SqlDbType.VarChar, this.myEmpl_mars_fkey, true);
            objSP.Adicionar_Parametro("@empl_moth_name", SqlDbType.VarChar, this.Nome_Mae, false);
            objSP.Adicionar_Parametro("@empl_fath_name", SqlDbType.VarChar, this.Nome_Pai, false);
            objSP.Adicionar_Parametro("@empl_depe_qty", SqlDbType.Decimal, this.Numero_Dependentes, false);
            objSP.Adicionar_Parametro("@empl_bank_fkey", SqlDbType.VarChar, this.myEmpl_bank_fkey, true);
            objSP.Adicionar_Parametro("@empl_agen", SqlDbType.VarChar, this.Banco_Agencia, false);
            objSP.Adicionar_Parametro("@empl_acco", SqlDbType.VarChar, this.Banco_Conta_Corrente, false);
            objSP.Adicionar_Parametro("@empl_base_sala", SqlDbType.Decimal, this.Salario_Inicial, false);
            // Written the same way as Genero. For example, Diarista is sent as "3".
            objSP.Adicionar_Parametro("@empl_type_sala", SqlDbType.VarChar, ((int)this.Tipo_Remuneracao).ToString(), false);

            // The "not set" sentinel is replaced by 0. On load, 0 turns back into new DateTime(1,
            // 1, 1, 0, 0, 0), which equals DateTime.MinValue, so an unset time is read back as
            // MinValue.
            if (this.myEmpl_in___time != new decimal(-1, -1, -1, true, 0))
                objSP.Adicionar_Parametro("@empl_in___time", SqlDbType.Decimal, this.myEmpl_in___time, false);
            else
                objSP.Adicionar_Parametro("@empl_in___time", SqlDbType.Decimal, 0m, false);

            if (this.myEmpl_out__time != new decimal(-1, -1, -1, true, 0))
                objSP.Adicionar_Parametro("@empl_out__time", SqlDbType.Decimal, this.myEmpl_out__time, false);
            else
                objSP.Adicionar_Parametro("@empl_out__time", SqlDbType.Decimal, 0m, false);

            if (this.myEmpl_lunc_out__time != new decimal(-1, -1, -1, true, 0))
                objSP.Adicionar_Parametro("@empl_lunc_out__time", SqlDbType.Decimal, this.myEmpl_lunc_out__time, false);
            else
                objSP.Adicionar_Parametro("@empl_lunc_out__time", SqlDbType.Decimal, 0m, false);

            if (this.myEmpl_lunc_in___time != new decimal(-1, -1, -1, true, 0))
                objSP.Adicionar_Parametro("@empl_lunc_in___time", SqlDbType.Decimal, this.myEmpl_lunc_in___time, false);
            else
                objSP.Adicionar_Parametro("@empl_lunc_in___time", SqlDbType.Decimal, 0m, false);

            objSP.Adicionar_Parametro("@empl_memo", SqlDbType.VarChar, this.Observacoes, false);
            objSP.Adicionar_Parametro("@empl_inativo", SqlDbType.Bit, this.Inativo, false);
            objSP.Adicionar_Parametro("@empl_carteira_reservista", SqlDbType.VarChar, this.Reservista_Numero, false);
            objSP.Adicionar_Parametro("@empl_titulo_eleitor", SqlDbType.VarChar, this.Titulo_Eleitor, false);
            objSP.Adicionar_Parametro("@empl_cnh_numero", SqlDbType.VarChar, this.CNH_Numero, false);
            objSP.Adicionar_Parametro("@empl_cnh_categorias", SqlDbType.VarChar, this.CNH_Categorias, false);
            objSP.Adicionar_Parametro("@empl_pis_data_cadastro", SqlDbType.DateTime, this.PIS_Data_Cadastro, true);
            objSP.Adicionar_Parametro("@empl_pis_numero", SqlDbType.VarChar, this.PIS_Numero, false);
            objSP.Adicionar_Parametro("@empl_data_desligamento", SqlDbType.DateTime, this.Data_Desligamento, true);
            objSP.Adicionar_Parametro("@empl_tipo_sanguineo", SqlDbType.VarChar, this.Tipo_Sanguineo, false);
            objSP.Adicionar_Parametro("@empl_caracteristicas_fisicas", SqlDbType.VarChar, this.Caracteristicas_Fisicas, false);
            objSP.Adicionar_Parametro("@empl_natural_de", SqlDbType.VarChar, this.Natuaral_De, false);
            objSP.Adicionar_Parametro("@empl_fgts_opcao", SqlDbType.DateTime, this.FGTS_Data_Opcao, true);
            objSP.Adicionar_Parametro("@empl_fgts_retratacao", SqlDbType.DateTime, this.FGTS_Data_Retratacao, true);
            objSP.Adicionar_Parametro("@empl_numero_matricula", SqlDbType.VarChar, this.Matricula, false);
            objSP.Adicionar_Parametro("@empl_titulo_eleitor_zona", SqlDbType.VarChar, this.Titulo_Eleitor_Zona, false);
            objSP.Adicionar_Parametro("@empl_titulo_eleitor_secao", SqlDbType.VarChar, this.Titulo_Eleitor_Secao, false);
            objSP.Adicionar_Parametro("@empl_rg_emissor", SqlDbType.VarChar, this.RG_Emissor, false);
            objSP.Adicionar_Parametro("@empl_periculosidade", SqlDbType.VarChar, this.Observacoes_Periculosidade, false);
            objSP.Adicionar_Parametro("@empl_jornada_extenso", SqlDbType.VarChar, this.Jornada_Extenso, false);
            objSP.Adicionar_Parametro("@empl_projeto", SqlDbType.VarChar, this.Empreitada, false);
            objSP.Adicionar_Parametro("@empl_acco_fkey", SqlDbType.VarChar, this.myEmpl_acco_fkey, true);
            objSP.Adicionar_Parametro("@empl_ramal_1", SqlDbType.VarChar, this.Ramal_1, false);
            objSP.Adicionar_Parametro("@empl_ramal_2", SqlDbType.VarChar, this.Ramal_2, false);
            objSP.Adicionar_Parametro("@empl_email_comercial", SqlDbType.VarChar, this.Email_Comercial, false);
            objSP.Adicionar_Parametro("@empl_imediato_empl_fkey", SqlDbType.VarChar, this.myEmpl_Imediato_Empl_fkey, true);

            // Kept so that a failed transaction can restore the object; otherwise a rolled-back
            // insert would leave an ID that does not exist in the database.
            var sID_Anterior = this.ID;
            var xCarregado_Anterior = this.myCarregado;

            try
            {
                // The transaction spans both procedures, so a failure in the extension step also
                // undoes the main insert or update.
                this.myConexao.Transacao_Begin();
                this.myConexao.Executar_Stored_Procedure(objSP);

                // The new ID is applied inside the transaction because the extension procedure
                // that follows needs it as @empxt_empl_fkey.
                if (string.IsNullOrWhiteSpace(this.ID))
                {
                    this.ID = objSP.Retorno_Valor.ToString();
                    this.myCarregado = true;
                }

                // objSP is reused for the extension procedure, so after this point it no longer
                // holds the main procedure's return value.
                objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Salvar_Inserir_Extensao");

                objSP.Adicionar_Parametro("@empxt_empl_fkey", SqlDbType.Char, this.ID, false);

                // Adds four parameters per slot. For i = 3 the names are empxt_varchar_03,
                // empxt_datetime_03, empxt_numeric_03 and empxt_bit_03, giving 40 parameters plus
                // the employee key for 10 slots.
                for (int i = 1; i <= clsFuncionario.cntMaxExtensaoCadastral; i++)
                {
                    objSP.Adicionar_Parametro(string.Format("empxt_varchar_{0:00}", i), SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);

                    // An empty date slot (DateTime.MinValue) is sent as DBNull; text, number and
                    // flag slots are sent as they are.
                    if (this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
                        objSP.Adicionar_Parametro(string.Format("empxt_datetime_{0:00}", i), SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
                    else
                        objSP.Adicionar_Parametro(string.Format("empxt_datetime_{0:00}", i), SqlDbType.DateTime, DBNull.Value, false);

                    objSP.Adicionar_Parametro(string.Format("empxt_numeric_{0:00}", i), SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
                    objSP.Adicionar_Parametro(string.Format("empxt_bit_{0:00}", i), SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i), false);
                }

                this.myConexao.Executar_Stored_Procedure(objSP);

                // Runs only after both procedures succeed.
                this.myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                // Undoes both procedures, restores the ID and loaded flag saved above, and
                // rethrows the error translated by Erros.Traduzir_Erro.
                this.myConexao.Transacao_Rollback();
                this.ID = sID_Anterior;
                this.myCarregado = xCarregado_Anterior;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Runs after the commit; for an insert the try block has already set ID, so this is
            // reached with a blank ID only if the returned key was itself blank.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Fills this instance from the row whose key is ID and returns whether a row was found.
        /// With no row it returns false and leaves every field as it was.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call, with the error passed through
            // Erros.Traduzir_Erro like the other failures.
            if (this.ID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var xRetorno = false;
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Carregar_ID");

            objSP.Adicionar_Parametro("@empl_pkey", SqlDbType.Char, this.ID, false);

            try
            {
                // Asks for a recordset result, so the rows come back in Retorno_DataSet.
                this.myConexao.Carregar_Stored_Procedure(
                    objSP,
                    CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.xRS
                );
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read; extra rows are ignored.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            xRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied into fields, so nothing
            // here holds it after returning.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return xRetorno;
        }

        /// <summary>
        /// Copies every column of the first row into the fields. The related-record caches are
        /// reset to null next to their keys, so the lazy getters reload against the new keys rather
        /// than returning objects from an earlier load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Set before the copy starts, so if a column read throws partway, the object is
            // flagged as loaded with only some fields filled.
            this.myCarregado = true;

            // Text columns use ToString, so a NULL becomes empty text; only some are also trimmed.
            this.ID = dsQry.Tables[0].Rows[0]["empl_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["empl_code"].ToString().Trim();
            this.Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["empl_inativo"]);
            this.Nome = dsQry.Tables[0].Rows[0]["empl_desc"].ToString().Trim();
            this.Apelido = dsQry.Tables[0].Rows[0]["empl_alia"].ToString().Trim();
            this.Telefone_Comercial = dsQry.Tables[0].Rows[0]["empl_exte"].ToString().Trim();
            this.Email_Pessoal = dsQry.Tables[0].Rows[0]["empl_inet_mail"].ToString().Trim();
            this.Ramal_1 = dsQry.Tables[0].Rows[0]["empl_ramal_1"].ToString().Trim();
            this.Ramal_2 = dsQry.Tables[0].Rows[0]["empl_ramal_2"].ToString().Trim();
            this.Email_Comercial = dsQry.Tables[0].Rows[0]["empl_email_comercial"].ToString().Trim();

            // NULL dates become DateTime.MinValue, the same "no date" value Salvar receives.
            if (!dsQry.Tables[0].Rows[0]["empl_admi_date"].Equals(DBNull.Value))
                this.Data_Admissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_admi_date"]);
            else
                this.Data_Admissao = DateTime.MinValue;

            if (!dsQry.Tables[0].Rows[0]["empl_data_desligamento"].Equals(DBNull.Value))
                this.Data_Desligamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_data_desligamento"]);
            else
                this.Data_Desligamento = DateTime.MinValue;

            if (!dsQry.Tables[0].Rows[0]["empl_birt_date"].Equals(DBNull.Value))
                this.Data_Nascimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_birt_date"]);
            else
                this.Data_Nascimento = DateTime.MinValue;

            this.Matricula = dsQry.Tables[0].Rows[0]["empl_numero_matricula"].ToString();

            // Always builds a fresh address, replacing any previous one, so Endereco_Pessoal is
            // non-null after every load.
            this.Endereco_Pessoal = new clsEndereco(null);
            this.Endereco_Pessoal.Logradouro = dsQry.Tables[0].Rows[0]["empl_adrr"].ToString();
            this.Endereco_Pessoal.Numero = dsQry.Tables[0].Rows[0]["empl_numb"].ToString();
            this.Endereco_Pessoal.Complemento = dsQry.Tables[0].Rows[0]["empl_comp"].ToString();
            this.Endereco_Pessoal.CEP = dsQry.Tables[0].Rows[0]["empl_zip"].ToString();
            this.Endereco_Pessoal.Bairro = dsQry.Tables[0].Rows[0]["empl_neib"].ToString();
            // The state code from the row goes into Cidade.UF.Sigla here, while Salvar reads
            // Endereco_Pessoal.UF for @empl_stat.
            this.Endereco_Pessoal.Cidade = new clsCidade(null)
            {
                Nome = dsQry.Tables[0].Rows[0]["empl_city"].ToString(),
                UF = new clsUF(null)
                {
                    Sigla = dsQry.Tables[0].Rows[0]["empl_stat"].ToString()
                },
                Pais = new clsPais(null)
                {
                    Nome = dsQry.Tables[0].Rows[0]["empl_coun"].ToString()
                }
            };

            this.Telefone_Pessoal = dsQry.Tables[0].Rows[0]["empl_phon"].ToString();
            this.FAX_Pessoal = dsQry.Tables[0].Rows[0]["empl_fax"].ToString();
            this.Celular_Pessoal = dsQry.Tables[0].Rows[0]["empl_mobi"].ToString();
            this.Site_Pessoal = dsQry.Tables[0].Rows[0]["empl_inet_addr"].ToString();
            this.Natuaral_De = dsQry.Tables[0].Rows[0]["empl_natural_de"].ToString();

            this.Nome_Mae = dsQry.Tables[0].Rows[0]["empl_moth_name"].ToString();
            this.Nome_Pai = dsQry.Tables[0].Rows[0]["empl_fath_name"].ToString();

            // Compares the stored text exactly, so a value like " 1" with spaces falls through to
            // Indefinido.
            if (dsQry.Tables[0].Rows[0]["empl_sex"].ToString() == "0")
                this.Genero = eSexo.Masculino;
            else if (dsQry.Tables[0].Rows[0]["empl_sex"].ToString() == "1")
                this.Genero = eSexo.Feminino;
            else if (dsQry.Tables[0].Rows[0]["empl_sex"].ToString() == "9")
                this.Genero = eSexo.Nao_Informado;
            else
                this.Genero = eSexo.Indefinido;

            this.Tipo_Sanguineo = dsQry.Tables[0].Rows[0]["empl_tipo_sanguineo"].ToString();
            this.Caracteristicas_Fisicas = dsQry.Tables[0].Rows[0]["empl_caracteristicas_fisicas"].ToString();

            this.Observacoes = dsQry.Tables[0].Rows[0]["empl_memo"].ToString();

            this.RG = dsQry.Tables[0].Rows[0]["empl_docu_02"].ToString();
            this.RG_Emissor = dsQry.Tables[0].Rows[0]["empl_rg_emissor"].ToString();
            this.CPF = dsQry.Tables[0].Rows[0]["empl_docu_01"].ToString();
            this.CTPS = dsQry.Tables[0].Rows[0]["empl_docu_03"].ToString();
            this.Titulo_Eleitor = dsQry.Tables[0].Rows[0]["empl_titulo_eleitor"].ToString();
            this.Titulo_Eleitor_Zona = dsQry.Tables[0].Rows[0]["empl_titulo_eleitor_zona"].ToString();
            this.Titulo_Eleitor_Secao = dsQry.Tables[0].Rows[0]["empl_titulo_eleitor_secao"].ToString();
            this.CBO = dsQry.Tables[0].Rows[0]["empl_docu_04"].ToString();
            this.Reservista_Numero = dsQry.Tables[0].Rows[0]["empl_carteira_reservista"].ToString();

            if (!dsQry.Tables[0].Rows[0]["empl_fgts_opcao"].Equals(DBNull.Value))
                this.FGTS_Data_Opcao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_fgts_opcao"]);
            else
                this.FGTS_Data_Opcao = DateTime.MinValue;

            if (!dsQry.Tables[0].Rows[0]["empl_fgts_retratacao"].Equals(DBNull.Value))
                this.FGTS_Data_Retratacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_fgts_retratacao"]);
            else
                this.FGTS_Data_Retratacao = DateTime.MinValue;

            this.CNH_Numero = dsQry.Tables[0].Rows[0]["empl_cnh_numero"].ToString();
            this.CNH_Categorias = dsQry.Tables[0].Rows[0]["empl_cnh_categorias"].ToString();
            this.PIS_Numero = dsQry.Tables[0].Rows[0]["empl_pis_numero"].ToString();

            if (!dsQry.Tables[0].Rows[0]["empl_pis_data_cadastro"].Equals(DBNull.Value))
                this.PIS_Data_Cadastro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_pis_data_cadastro"]);
            else
                this.PIS_Data_Cadastro = DateTime.MinValue;

            this.Banco_Agencia = dsQry.Tables[0].Rows[0]["empl_agen"].ToString();
            this.Banco_Conta_Corrente = dsQry.Tables[0].Rows[0]["empl_acco"].ToString();

            // Exact text match for each member. For example, "4" becomes Comissionado, while "" or
            // "6" becomes Indefinido.
            if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "0")
                this.Tipo_Remuneracao = eTpRemuneracao.Horista;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "1")
                this.Tipo_Remuneracao = eTpRemuneracao.Mensalista;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "2")
                this.Tipo_Remuneracao = eTpRemuneracao.Empreitada;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "3")
                this.Tipo_Remuneracao = eTpRemuneracao.Diarista;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "4")
                this.Tipo_Remuneracao = eTpRemuneracao.Comissionado;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "5")
                this.Tipo_Remuneracao = eTpRemuneracao.Outros;
            else
                this.Tipo_Remuneracao = eTpRemuneracao.Indefinido;

            this.Empreitada = dsQry.Tables[0].Rows[0]["empl_projeto"].ToString();

            // Convert.ToDecimal throws on a NULL column, so these four time columns must hold a
            // value. A stored 0 reads back as DateTime.MinValue through Decimal_To_Date.
            this.myEmpl_in___time = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_in___time"]);
            this.myEmpl_out__time = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_out__time"]);
            this.myEmpl_lunc_out__time = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_lunc_out__time"]);
            this.myEmpl_lunc_in___time = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_lunc_in___time"]);
            this.Jornada_Extenso = dsQry.Tables[0].Rows[0]["empl_jornada_extenso"].ToString();
            this.Observacoes_Periculosidade = dsQry.Tables[0].Rows[0]["empl_periculosidade"].ToString();

            this.Salario_Inicial = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["empl_base_sala"]);
            this.Numero_Dependentes = Convert.ToInt32(dsQry.Tables[0].Rows[0]["empl_depe_qty"]);

            // Each cache is cleared together with its key, so the next read of the matching
            // property loads the record for the new key.
            this.myCargo = null;
            this.myEmpl_posi_fkey = dsQry.Tables[0].Rows[0]["empl_posi_fkey"].ToString();

            this.myDepartamento = null;
            this.myEmpl_dept_fkey = dsQry.Tables[0].Rows[0]["empl_dept_fkey"].ToString();

            this.myImediato = null;
            this.myEmpl_Imediato_Empl_fkey = dsQry.Tables[0].Rows[0]["empl_imediato_empl_fkey"].ToString();

            this.myEmpl_bank_fkey = dsQry.Tables[0].Rows[0]["empl_bank_fkey"].ToString();
            this.myBanco = null;

            this.myEmpl_nati_fkey = dsQry.Tables[0].Rows[0]["empl_nati_fkey"].ToString();
            this.myNacionalidade = null;

            this.myEmpl_ilev_fkey = dsQry.Tables[0].Rows[0]["empl_ilev_fkey"].ToString();
            this.myGrau_Instrucao = null;

            this.myEmpl_mars_fkey = dsQry.Tables[0].Rows[0]["empl_mars_fkey"].ToString();
            this.myEstado_Civil = null;

            this.myEmpl_acco_fkey = dsQry.Tables[0].Rows[0]["empl_acco_fkey"].ToString();
            this.myCentro_Custo = null;

            this.myempl_cuse_fkey = dsQry.Tables[0].Rows[0]["empl_cuse_fkey"].ToString();
            this.myUsuario_Alteracao = null;
            // Converted without a NULL check, so a NULL update date makes Convert.ToDateTime
            // throw.
            this.Data_Ultima_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_upda_date"]);

            // The stored bytes are decoded into an Image; a NULL column or bytes that
            // Image.FromStream cannot decode both leave Foto null instead of failing the load.
            if (dsQry.Tables[0].Rows[0]["empl_foto"].Equals(DBNull.Value))
                this.Foto = null;
            else
            {
                try
                {
                    // The stream is left open because an Image from Image.FromStream needs its
                    // stream for as long as the image is used.
                    var objStream = new MemoryStream((byte[])dsQry.Tables[0].Rows[0]["empl_foto"]);

                    this.Foto = Image.FromStream(objStream);
                }
                catch
                {
                    this.Foto = null;
                }
            }

            // A fresh object replaces the old one, so no slot values from an earlier load survive.
            this.Extensao_Cadastral = new clsExtensao_Cadastral();

            // Reads the same slot columns Salvar writes, for example empxt_numeric_07 for i = 7,
            // which must all be present in the row.
            for (int i = 1; i <= clsFuncionario.cntMaxExtensaoCadastral; i++)
            {
                this.Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][string.Format("empxt_varchar_{0:00}", i)].ToString().Trim());

                // Empty slots are normalised to DateTime.MinValue, 0 and false, matching what
                // Salvar treats as empty for dates.
                if (!dsQry.Tables[0].Rows[0][string.Format("empxt_datetime_{0:00}", i)].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("empxt_datetime_{0:00}", i)]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);

                if (!dsQry.Tables[0].Rows[0][string.Format("empxt_numeric_{0:00}", i)].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("empxt_numeric_{0:00}", i)]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, 0);

                if (!dsQry.Tables[0].Rows[0][string.Format("empxt_bit_{0:00}", i)].Equals(DBNull.Value))
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("empxt_bit_{0:00}", i)]));
                else
                    this.Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(i, false);
            }
        }

        /// <summary>
        /// Writes only the photo column, outside any transaction, and leaves the Foto property
        /// unchanged, so Foto shows the new image only after the next Carregar.
        /// </summary>
        public void Atualizar_Foto(Image objImagem)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Atualizar_Foto");

            objSP.Adicionar_Parametro("@empl_pkey", SqlDbType.Char, this.ID, false);
            // A non-null image is re-encoded as JPEG bytes before sending; null clears the stored
            // photo.
            if (objImagem != null)
                objSP.Adicionar_Parametro("@empl_foto", SqlDbType.Image, CALTARIX.Funcoes.Imagens.Converter(objImagem, ImageFormat.Jpeg), false);
            else
                objSP.Adicionar_Parametro("@empl_foto", SqlDbType.Image, DBNull.Value, false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Adds one pay entry linked to this employee's ID. No check is made that ID is filled, so
        /// this should follow a successful Salvar or Carregar.
        /// </summary>
        public void Adicionar_Remuneracao(DateTime data, decimal valor, string descritivo)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Remuneracao");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@emsl_empl_fkey", SqlDbType.Char, this.ID, false);
            objSP.Adicionar_Parametro("@emsl_data", SqlDbType.DateTime, data, false);
            objSP.Adicionar_Parametro("@emsl_valor", SqlDbType.Money, valor, false);
            objSP.Adicionar_Parametro("@emsl_periodo", SqlDbType.VarChar, descritivo, false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Deletes a pay entry by its own key, which must be GUID text; anything else makes
        /// Guid.Parse throw FormatException before any database call.
        /// </summary>
        public void Remover_Remuneracao(string sEmsl_pkey)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Remuneracao");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@emsl_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmsl_pkey), false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Adds a beneficiary linked to this employee's ID, with the session user recorded as the
        /// author.
        /// </summary>
        public void Adicionar_Beneficiario(string nome, DateTime nascimento, string cpf, string parentesco)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Beneficiario");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@embn_empl_fkey", SqlDbType.Char, this.ID, false);
            objSP.Adicionar_Parametro("@embn_nome", SqlDbType.VarChar, nome, false);
            objSP.Adicionar_Parametro("@embn_nascimento", SqlDbType.DateTime, nascimento, false);
            objSP.Adicionar_Parametro("@embn_parentesco", SqlDbType.VarChar, parentesco, false);
            objSP.Adicionar_Parametro("@embn_cpf", SqlDbType.VarChar, cpf, false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Deletes a beneficiary by its GUID key; non-GUID text throws in Guid.Parse before the
        /// call.
        /// </summary>
        public void Remover_Beneficiario(string sEmsl_pkey)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Beneficiario");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@embn_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmsl_pkey), false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Records a leave period from saida to retorno. The order of the two dates is not checked
        /// here.
        /// </summary>
        public void Adicionar_Afastamento(DateTime saida, DateTime retorno, string motivo)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Afastamento");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@emaf_empl_fkey", SqlDbType.Char, this.ID, false);
            objSP.Adicionar_Parametro("@emaf_data_saida", SqlDbType.DateTime, saida, false);
            objSP.Adicionar_Parametro("@emaf_data_retorno", SqlDbType.DateTime, retorno, false);
            objSP.Adicionar_Parametro("@emaf_motivo", SqlDbType.VarChar, motivo, false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Deletes a leave entry by its GUID key.
        /// </summary>
        public void Remover_Afastamento(string sEmaf_pkey)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Afastamento");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@emaf_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmaf_pkey), false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Adds a union fee entry; valor is sent as Money.
        /// </summary>
        public void Adicionar_Contribuicao_Sindical(string numero_guia, DateTime data, decimal valor, string nome_sindicato)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Contribuicao_Sindical");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@emcs_empl_fkey", SqlDbType.Char, this.ID, false);
            objSP.Adicionar_Parametro("@emcs_num_guia", SqlDbType.VarChar, numero_guia, false);
            objSP.Adicionar_Parametro("@emcs_data", SqlDbType.DateTime, data, false);
            objSP.Adicionar_Parametro("@emcs_valor", SqlDbType.Money, valor, false);
            objSP.Adicionar_Parametro("@emcs_nome_sindicato", SqlDbType.VarChar, nome_sindicato, false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Deletes a union fee entry by its GUID key.
        /// </summary>
        public void Remover_Contribuicao_Sindical(string sEmaf_pkey)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Contribuicao_Sindical");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@emcs_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmaf_pkey), false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Records a vacation period together with the period it refers to; all four dates are sent
        /// as given.
        /// </summary>
        public void Adicionar_Ferias(DateTime data_de, DateTime data_ate, DateTime data_ref_de, DateTime data_ref_ate)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_Ferias");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@emfr_empl_fkey", SqlDbType.Char, this.ID, false);
            objSP.Adicionar_Parametro("@emfr_inicio", SqlDbType.DateTime, data_de, false);
            objSP.Adicionar_Parametro("@emfr_fim", SqlDbType.DateTime, data_ate, false);
            objSP.Adicionar_Parametro("@emfr_referente_inicio", SqlDbType.DateTime, data_ref_de, false);
            objSP.Adicionar_Parametro("@emfr_referente_fim", SqlDbType.DateTime, data_ref_ate, false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Deletes a vacation entry by its GUID key.
        /// </summary>
        public void Remover_Ferias(string sEmfr_pkey)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_Ferias");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@emfr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmfr_pkey), false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Turns a stored fraction of a day into a time on 1 January of year 1. Both the sentinel
        /// and any other negative value give DateTime.MinValue.
        /// </summary>
        private DateTime Decimal_To_Date(decimal numero)
        {
            // The sentinel is negative, so the second test also catches it; the explicit check
            // keeps the "not set" case visible.
            if (numero == new decimal(-1, -1, -1, true, 0) || numero < 0)
                return DateTime.MinValue;

            // Rounding to whole seconds soaks up the error of the division in Time_To_Decimal. For
            // example, 08:30:00 is stored as 30600 / 86400 = 0.3541666…, which times 86400 gives
            // about 30600.0000 and rounds to 30600.
            var dTemp = Math.Round(numero * 24 * 60 * 60, MidpointRounding.AwayFromZero);

            // Continuing the example, 30600 / 3600 truncates to 8 hours, (30600 % 3600) / 60 =
            // 1800 / 60 gives 30 minutes, and 30600 % 60 gives 0 seconds.
            var xHora = (int)Math.Truncate(dTemp / 3600);
            var xMinuto = (int)Math.Truncate((dTemp % 3600) / 60);
            var xSegundo = (int)Math.Truncate(dTemp % 60);

            // A value of 1 or more gives an hour of 24 or more, which the DateTime constructor
            // rejects with ArgumentOutOfRangeException, so stored values must stay below one day.
            return new DateTime(1, 1, 1, xHora, xMinuto, xSegundo);
        }

        /// <summary>
        /// Keeps only hours, minutes and seconds of the time of day. The result is always from 0 up
        /// to just under 1 and is never the sentinel.
        /// </summary>
        private decimal Time_To_Decimal(DateTime horario)
        {
            var xHora = horario.Hour;
            var xMinuto = horario.Minute;
            var xSegundo = horario.Second;

            // Seconds since midnight divided by the seconds in a day. For example, 12:00:00 gives
            // 43200 / 86400 = 0.5.
            return ((decimal)((xHora * 3600) + (xMinuto * 60) + xSegundo)) / 86400m;
        }

        /// <summary>
        /// Links a product, by its key, to this employee as protective equipment; the session's own
        /// ID is sent along with the session user's ID.
        /// </summary>
        public void Adicionar_EPI(string sEpepi_prod_fkey, DateTime data_registro)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Adicionar_EPI");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@epepi_empl_fkey", SqlDbType.Char, this.ID, false);
            objSP.Adicionar_Parametro("@epepi_prod_fkey", SqlDbType.Char, sEpepi_prod_fkey, false);
            objSP.Adicionar_Parametro("@epepi_data_registro", SqlDbType.DateTime, data_registro, false);
            // The session ID is sent as an Int parameter.
            objSP.Adicionar_Parametro("@epepi_sessa_id", SqlDbType.Int, this.mySessao.ID, false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Deletes an equipment entry by its integer key. Unlike the other Remover methods it takes
        /// numeric text, and Convert.ToInt32 throws FormatException on anything else.
        /// </summary>
        public void Remover_EPI(string sEpepi_id)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsFuncionario_Remover_EPI");

            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, this.mySessao.Usuario.ID, false);
            objSP.Adicionar_Parametro("@epepi_id", SqlDbType.Int, Convert.ToInt32(sEpepi_id), false);

            this.myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
