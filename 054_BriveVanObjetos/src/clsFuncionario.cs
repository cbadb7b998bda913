/*
 * Holds one employee record and moves it between memory and SQL Server stored procedures. Carregar
 * runs the load procedure and, when a row comes back, _Carregar_Campos copies its columns into the
 * public properties, the private foreign-key strings, the four time fractions and the ten
 * extension slots, and clears every cached related object. The related objects (Cargo,
 * Departamento, Banco and the rest) are fetched lazily from those keys on first read. They use the
 * shared connection when it is open and a short-lived one otherwise. Salvar writes everything back
 * in one transaction, inserting when ID is blank and updating otherwise, then writes the extension
 * slots. The remaining methods each run a single procedure for the photo or for a child row tied
 * to this employee's ID.
 */
using System;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using CALTARIXLib;
using CALTARIXLib.Enumeradores;
using System.IO;
using System.Drawing.Imaging;
using System.Data;
using System.Drawing;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Uses mySessao, myConexao and myCarregado from ClasseBase throughout. A new instance has a
    /// blank ID, so Salvar on it inserts, while Carregar on it throws until an ID is assigned.
    /// </summary>
    public class clsFuncionario : ClasseBase
    {
        /// <summary>
        /// Retorna ou informa o Cargo do funcionario
        /// </summary>
        public string Cargo_ID
        {
            // Read-only view of the stored position key. It changes only through the Cargo setter
            // or a load, and it is empty when no position is set.
            get
            {
                return myEmpl_posi_fkey;
            }
        }
        /// <summary>
        /// Retorna ou informa o Cargo do funcionario
        /// </summary>
        public clsCargo Cargo
        {
            get
            {
                // Lazy lookup used by every related-object property in this class. A cached object
                // is returned first and a blank key yields null. Otherwise a clsCargo is built
                // with the key as its ID and loaded. The cache is reset only by the setter or by
                // _Carregar_Campos.
                if (myCargo != null) { return myCargo; }
                if (myEmpl_posi_fkey.IsNullOrWhiteSpace()) { return null; }
                // When the shared connection is open, the child reuses that connection object.
                // When it is closed, the child gets its own connection from the connection string,
                // and that connection is closed right after its Carregar, so no extra connection
                // stays open after the read.
                if (myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myCargo = new clsCargo(mySessao, myConexao);
                    myCargo.ID = myEmpl_posi_fkey;
                    myCargo.Carregar();
                }
                else
                {
                    myCargo = new clsCargo(mySessao, myConexao.String_Conexao);
                    myCargo.ID = myEmpl_posi_fkey;
                    myCargo.Carregar();
                    myCargo.Conexao.Fechar();
                }
                return myCargo;
            }
            set
            {
                // Setting the object also rewrites the key that Salvar sends. A non-null value
                // supplies its ID and null stores an empty string. Example: assigning a clsCargo
                // whose ID is "C1" makes Cargo_ID "C1". Assigning null makes it empty, and the
                // getter then returns null.
                myCargo = value;
                if (value != null) { myEmpl_posi_fkey = myCargo.ID; }
                else { myEmpl_posi_fkey = string.Empty; }
            }
        }
        /// <summary>
        /// Retorna ou informa o Departamento(Centro) do funcionario
        /// </summary>
        public string Departamento_ID
        {
            // Read-only department key, written only by the Departamento setter or by a load.
            get
            {
                return myEmpl_dept_fkey;
            }
        }
        /// <summary>
        /// Retorna ou informa o Departamento(Centro) do funcionario
        /// </summary>
        public clsDepartamento Departamento
        {
            get
            {
                // Same lookup as Cargo, keyed by myEmpl_dept_fkey and returning a clsDepartamento.
                if (myDepartamento != null) { return myDepartamento; }
                if (myEmpl_dept_fkey.IsNullOrWhiteSpace()) { return null; }
                if (myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myDepartamento = new clsDepartamento(mySessao, myConexao);
                    myDepartamento.ID = myEmpl_dept_fkey;
                    myDepartamento.Carregar();
                }
                else
                {
                    myDepartamento = new clsDepartamento(mySessao, myConexao.String_Conexao);
                    myDepartamento.ID = myEmpl_dept_fkey;
                    myDepartamento.Carregar();
                    myDepartamento.Conexao.Fechar();
                }
                return myDepartamento;
            }
            set
            {
                // Keeps the department key in step with the object, so Salvar sends the assigned
                // department's ID, or an empty key for null.
                myDepartamento = value;
                if (value != null) { myEmpl_dept_fkey = myDepartamento.ID; }
                else { myEmpl_dept_fkey = string.Empty; }
            }
        }
        /// <summary>
        /// Retorna ou informa o Banco do funcionario
        /// </summary>
        public string Banco_ID
        {
            // Read-only bank key, written only by the Banco setter or by a load.
            get
            {
                return myEmpl_bank_fkey;
            }
        }
        /// <summary>
        /// Retorna ou informa o Banco do funcionario
        /// </summary>
        public clsBanco Banco
        {
            get
            {
                // Same lookup as Cargo, keyed by myEmpl_bank_fkey. Salvar sends this key alongside
                // Banco_Agencia and Banco_Conta_Corrente, which are plain text.
                if (myBanco != null) { return myBanco; }
                if (myEmpl_bank_fkey.IsNullOrWhiteSpace()) { return null; }
                if (myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myBanco = new clsBanco(mySessao, myConexao);
                    myBanco.ID = myEmpl_bank_fkey;
                    myBanco.Carregar();
                }
                else
                {
                    myBanco = new clsBanco(mySessao, myConexao.String_Conexao);
                    myBanco.ID = myEmpl_bank_fkey;
                    myBanco.Carregar();
                    myBanco.Conexao.Fechar();
                }
                return myBanco;
            }
            set
            {
                // Replaces the cached bank and its key together, so the next read of Banco returns
                // exactly this object without a database call.
                myBanco = value;
                if (value != null) { myEmpl_bank_fkey = myBanco.ID; }
                else { myEmpl_bank_fkey = string.Empty; }
            }
        }
        /// <summary>
        /// Retorna ou informa a Nacionalidade do funcionario
        /// </summary>
        public string Nacionalidade_ID
        {
            // Read-only nationality key, written only by the Nacionalidade setter or by a load.
            get
            {
                return myEmpl_nati_fkey;
            }
        }
        /// <summary>
        /// Retorna ou informa a Nacionalidade do funcionario
        /// </summary>
        public clsNacionalidade Nacionalidade
        {
            get
            {
                // Same lookup as Cargo, keyed by myEmpl_nati_fkey and returning a
                // clsNacionalidade.
                if (myNacionalidade != null) { return myNacionalidade; }
                if (myEmpl_nati_fkey.IsNullOrWhiteSpace()) { return null; }
                if (myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myNacionalidade = new clsNacionalidade(mySessao, myConexao);
                    myNacionalidade.ID = myEmpl_nati_fkey;
                    myNacionalidade.Carregar();
                }
                else
                {
                    myNacionalidade = new clsNacionalidade(mySessao, myConexao.String_Conexao);
                    myNacionalidade.ID = myEmpl_nati_fkey;
                    myNacionalidade.Carregar();
                    myNacionalidade.Conexao.Fechar();
                }
                return myNacionalidade;
            }
            set
            {
                myNacionalidade = value;
                if (value != null) { myEmpl_nati_fkey = myNacionalidade.ID; }
                else { myEmpl_nati_fkey = string.Empty; }
            }
        }
        /// <summary>
        /// Retorna ou informa o Grau de Instrução do funcionario
        /// </summary>
        public string Grau_Instrucao_ID
        {
            // Read-only education-level key, written only by the Grau_Instrucao setter or by a
            // load.
            get
            {
                return myEmpl_ilev_fkey;
            }
        }
        /// <summary>
        /// Retorna ou informa o Grau de Instrução do funcionario
        /// </summary>
        public clsGrau_Instrucao Grau_Instrucao
        {
            get
            {
                // Same lookup as Cargo, keyed by myEmpl_ilev_fkey and returning a
                // clsGrau_Instrucao.
                if (myGrau_Instrucao != null) { return myGrau_Instrucao; }
                if (myEmpl_ilev_fkey.IsNullOrWhiteSpace()) { return null; }
                if (myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myGrau_Instrucao = new clsGrau_Instrucao(mySessao, myConexao);
                    myGrau_Instrucao.ID = myEmpl_ilev_fkey;
                    myGrau_Instrucao.Carregar();
                }
                else
                {
                    myGrau_Instrucao = new clsGrau_Instrucao(mySessao, myConexao.String_Conexao);
                    myGrau_Instrucao.ID = myEmpl_ilev_fkey;
                    myGrau_Instrucao.Carregar();
                    myGrau_Instrucao.Conexao.Fechar();
                }
                return myGrau_Instrucao;
            }
            set
            {
                myGrau_Instrucao = value;
                if (value != null) { myEmpl_ilev_fkey = myGrau_Instrucao.ID; }
                else { myEmpl_ilev_fkey = string.Empty; }
            }
        }
        /// <summary>
        /// Retorna ou informa o Estado Civil do funcionario
        /// </summary>
        public string Estado_Civil_ID
        {
            // Read-only marital-status key, written only by the Estado_Civil setter or by a load.
            get
            {
                return myEmpl_mars_fkey;
            }
        }
        /// <summary>
        /// Retorna ou informa o Estado Civil do funcionario
        /// </summary>
        public clsEstado_Civil Estado_Civil
        {
            get
            {
                // Same lookup as Cargo, keyed by myEmpl_mars_fkey and returning a clsEstado_Civil.
                if (myEstado_Civil != null) { return myEstado_Civil; }
                if (myEmpl_mars_fkey.IsNullOrWhiteSpace()) { return null; }
                if (myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myEstado_Civil = new clsEstado_Civil(mySessao, myConexao);
                    myEstado_Civil.ID = myEmpl_mars_fkey;
                    myEstado_Civil.Carregar();
                }
                else
                {
                    myEstado_Civil = new clsEstado_Civil(mySessao, myConexao.String_Conexao);
                    myEstado_Civil.ID = myEmpl_mars_fkey;
                    myEstado_Civil.Carregar();
                    myEstado_Civil.Conexao.Fechar();
                }
                return myEstado_Civil;
            }
            set
            {
                myEstado_Civil = value;
                if (value != null) { myEmpl_mars_fkey = myEstado_Civil.ID; }
                else { myEmpl_mars_fkey = string.Empty; }
            }
        }
        /// <summary>
        /// Retorna ou informa o Centro de Custo do funcionario
        /// </summary>
        public string Centro_Custo_ID
        {
            // Read-only cost-centre key, written only by the Centro_Custo setter or by a load.
            get
            {
                return myEmpl_acco_fkey;
            }
        }
        /// <summary>
        /// Retorna ou informa o Centro de Custo do funcionario
        /// </summary>
        public clsCentro_Custo_Receita Centro_Custo
        {
            get
            {
                // Same lookup as Cargo, but the type behind this key is clsCentro_Custo_Receita,
                // built from myEmpl_acco_fkey.
                if (myCentro_Custo != null) { return myCentro_Custo; }
                if (myEmpl_acco_fkey.IsNullOrWhiteSpace()) { return null; }
                if (myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao);
                    myCentro_Custo.ID = myEmpl_acco_fkey;
                    myCentro_Custo.Carregar();
                }
                else
                {
                    myCentro_Custo = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao);
                    myCentro_Custo.ID = myEmpl_acco_fkey;
                    myCentro_Custo.Carregar();
                    myCentro_Custo.Conexao.Fechar();
                }
                return myCentro_Custo;
            }
            set
            {
                myCentro_Custo = value;
                if (value != null) { myEmpl_acco_fkey = myCentro_Custo.ID; }
                else { myEmpl_acco_fkey = string.Empty; }
            }
        }
        /// <summary>
        /// Retorna ou informa o Funcionario imediato do funcionario
        /// </summary>
        public string Imediato_ID
        {
            get
            {
                return myEmpl_Imediato_Empl_fkey;
            }
        }
        /// <summary>
        /// Retorna ou informa o Funcionario imediato do funcionario
        /// </summary>
        public clsFuncionario Imediato
        {
            get
            {
                // The supervisor is another clsFuncionario, so loading it fills that employee's
                // own fields and keys. Its own Imediato is fetched only when read, so a chain of
                // supervisors loads one level per access rather than all at once.
                if (myImediato != null) { return myImediato; }
                if (myEmpl_Imediato_Empl_fkey.IsNullOrWhiteSpace()) { return null; }
                if (myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myImediato = new clsFuncionario(mySessao, myConexao);
                    myImediato.ID = myEmpl_Imediato_Empl_fkey;
                    myImediato.Carregar();
                }
                else
                {
                    myImediato = new clsFuncionario(mySessao, myConexao.String_Conexao);
                    myImediato.ID = myEmpl_Imediato_Empl_fkey;
                    myImediato.Carregar();
                    myImediato.Conexao.Fechar();
                }
                return myImediato;
            }
            set
            {
                // Assigning a supervisor only stores its ID as the key. The supervisor must
                // already have an ID, or the key becomes whatever that object holds, possibly
                // empty.
                myImediato = value;
                if (value != null) { myEmpl_Imediato_Empl_fkey = myImediato.ID; }
                else { myEmpl_Imediato_Empl_fkey = string.Empty; }
            }
        }
        /// <summary>
        /// Usuario que alterou o cadastro
        /// </summary>
        public string Usuario_Alteracao_ID
        {
            get
            {
                return myempl_cuse_fkey;
            }
        }
        /// <summary>
        /// Usuario que alterou o cadastro
        /// </summary>
        public clsUsuario Usuario_Alteracao
        {
            get
            {
                // There is no setter: the key comes only from empl_cuse_fkey during a load. Salvar
                // sends the session user instead, so after a save this still reflects the user
                // from the last load until Carregar runs again.
                if (myUsuario_Alteracao != null) { return myUsuario_Alteracao; }
                if (myempl_cuse_fkey.IsNullOrWhiteSpace()) { return null; }
                if (myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myUsuario_Alteracao = new clsUsuario(mySessao, myConexao);
                    myUsuario_Alteracao.ID = myempl_cuse_fkey;
                    myUsuario_Alteracao.Carregar();
                }
                else
                {
                    myUsuario_Alteracao = new clsUsuario(mySessao, myConexao.String_Conexao);
                    myUsuario_Alteracao.ID = myempl_cuse_fkey;
                    myUsuario_Alteracao.Carregar();
                    myUsuario_Alteracao.Conexao.Fechar();
                }
                return myUsuario_Alteracao;
            }
        }
        /// <summary>
        /// Jornada de trabalho de entrada do funcionario
        /// </summary>
        public DateTime Jornada_Entrada
        {
            // Stores the time of day as a fraction of 24 hours via Time_To_Double, dropping the
            // date part. Until the field is set or loaded it holds double.MinValue, which the
            // getter turns into DateTime.MinValue.
            set { myEmpl_in___time = Time_To_Double(value); }
            // Example: a stored 0.375 becomes 9:00:00 on 0001-01-01. A stored 0 also comes back as
            // DateTime.MinValue, because midnight of year 1 is that value.
            get { return Double_To_Date(myEmpl_in___time); }
        }
        /// <summary>
        /// Jornada de trabalho de saída do funcionario
        /// </summary>
        public DateTime Jornada_Saida
        {
            // Same fraction-of-day storage as Jornada_Entrada, kept in myEmpl_out__time.
            set { myEmpl_out__time = Time_To_Double(value); }
            get { return Double_To_Date(myEmpl_out__time); }
        }
        /// <summary>
        /// Jornada de almoço de saída do funcionario
        /// </summary>
        public DateTime Jornada_Almoco_Saida
        {
            // Lunch departure, stored the same way in myEmpl_lunc_out__time.
            set { myEmpl_lunc_out__time = Time_To_Double(value); }
            get { return Double_To_Date(myEmpl_lunc_out__time); }
        }
        /// <summary>
        /// Jornada de almoço de retorno do funcionario
        /// </summary>
        public DateTime Jornada_Almoco_Retorno
        {
            // Lunch return, stored the same way in myEmpl_lunc_in___time.
            set { myEmpl_lunc_in___time = Time_To_Double(value); }
            get { return Double_To_Date(myEmpl_lunc_in___time); }
        }

        /// <summary>
        /// Number of extension slots. Salvar and _Carregar_Campos both loop from 1 to this value
        /// and build column names such as empxt_varchar_01 through empxt_varchar_10. The save
        /// procedure and the load result therefore need one set of four columns per slot.
        /// </summary>
        private const int cntMaxExtensaoCadastral = 10;
        /// <summary>
        /// Campos adicionais do cadastro de funcionario
        /// Utilizar os métodos CALTARIX_Pegar_Valor_XXX e CALTARIX_Setar_Valor_XXX para cada tipo de dado.
        /// </summary>
        public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();
        /// <summary>
        /// Identificador único do funcionario
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Código do funcionario
        /// </summary>
        public string Codigo { get; set; } = string.Empty;
        /// <summary>
        /// Funcionario inativo/bloqueado ou não
        /// </summary>
        public bool Inativo { get; set; } = false;
        /// <summary>
        /// Nome do funcionario
        /// </summary>
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// Apelido do funcionario
        /// </summary>
        public string Apelido { get; set; } = string.Empty;
        /// <summary>
        /// Telefone comercial do funcionario
        /// </summary>
        public string Telefone_Comercial { get; set; } = string.Empty;
        /// <summary>
        /// Email do funcionario
        /// </summary>
        public string Email_Pessoal { get; set; } = string.Empty;
        /// <summary>
        /// Foto do funcionario
        /// </summary>
        public Image Foto { get; set; } = null;
        /// <summary>
        /// Ramal 1 do funcionario
        /// </summary>
        public string Ramal_1 { get; set; } = string.Empty;
        /// <summary>
        /// Ramal 2 do funcionario
        /// </summary>
        public string Ramal_2 { get; set; } = string.Empty;
        /// <summary>
        /// Email comercial do funcionario
        /// </summary>
        public string Email_Comercial { get; set; } = string.Empty;
        /// <summary>
        /// Data de Admissão do funcionario
        /// </summary>
        public DateTime Data_Admissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Data do desligamento do funcionario
        /// </summary>
        public DateTime Data_Desligamento { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Data de nascimento do funcionario
        /// </summary>
        public DateTime Data_Nascimento { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Matrícula do funcionario
        /// </summary>
        public string Matricula { get; set; } = string.Empty;
        /// <summary>
        /// Endereco do funcionario
        /// </summary>
        public clsEndereco Endereco_Pessoal { get; set; } = null;
        /// <summary>
        /// Telefone pessoal do funcionario 
        /// </summary>
        public string Telefone_Pessoal { get; set; } = string.Empty;
        /// <summary>
        /// FAX Pessoal do funcionario
        /// </summary>
        public string FAX_Pessoal { get; set; } = string.Empty;
        /// <summary>
        /// Celular Pessoal do funcionario
        /// </summary>
        public string Celular_Pessoal { get; set; } = string.Empty;
        /// <summary>
        /// Site pessoal do funcionario
        /// </summary>
        public string Site_Pessoal { get; set; } = string.Empty;
        /// <summary>
        /// Natural De do funcionario
        /// </summary>
        public string Natuaral_De { get; set; } = string.Empty;
        /// <summary>
        /// Nome da mãe do funcionario
        /// </summary>
        public string Nome_Mae { get; set; } = string.Empty;
        /// <summary>
        /// Nome do pai do funcionario
        /// </summary>
        public string Nome_Pai { get; set; } = string.Empty;
        /// <summary>
        /// Sexo do funcionario
        /// </summary>
        public eSexo Genero { get; set; } = eSexo.Nao_Informado;
        /// <summary>
        /// Tipo sanguíneo do funcionario
        /// </summary>
        public string Tipo_Sanguineo { get; set; } = string.Empty;
        /// <summary>
        /// Características físicas do funcionario
        /// </summary>
        public string Caracteristicas_Fisicas { get; set; } = string.Empty;
        /// <summary>
        /// Observações do funcionario
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// RG do funcionario
        /// </summary>
        public string RG { get; set; } = string.Empty;
        /// <summary>
        /// Orgão emissor do RG do funcionario
        /// </summary>
        public string RG_Emissor { get; set; } = string.Empty;
        /// <summary>
        /// CPF do funcionario
        /// </summary>
        public string CPF { get; set; } = string.Empty;
        /// <summary>
        /// CTPS do funcionario
        /// </summary>
        public string CTPS { get; set; } = string.Empty;
        /// <summary>
        /// Título de eleitor do funcionario
        /// </summary>
        public string Titulo_Eleitor { get; set; } = string.Empty;
        /// <summary>
        /// Zona do Título de eleitor do funcionario
        /// </summary>
        public string Titulo_Eleitor_Zona { get; set; } = string.Empty;
        /// <summary>
        /// Seção do Título de eleitor do funcionario
        /// </summary>
        public string Titulo_Eleitor_Secao { get; set; } = string.Empty;
        /// <summary>
        /// CBO do funcionario
        /// </summary>
        public string CBO { get; set; } = string.Empty;
        /// <summary>
        /// Número do reservista do funcionario
        /// </summary>
        public string Reservista_Numero { get; set; } = string.Empty;
        /// <summary>
        /// Data da opção do FGTS do funcionario
        /// </summary>
        public DateTime FGTS_Data_Opcao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Data da retratação do FGTS do funcionario
        /// </summary>
        public DateTime FGTS_Data_Retratacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Número da CNH do funcionario
        /// </summary>
        public string CNH_Numero { get; set; } = string.Empty;
        /// <summary>
        /// Categorias da CNH do funcionario
        /// </summary>
        public string CNH_Categorias { get; set; } = string.Empty;
        /// <summary>
        /// PIS do funcionario
        /// </summary>
        public string PIS_Numero { get; set; } = string.Empty;
        /// <summary>
        /// Data de cadastro de PIS do funcionario
        /// </summary>
        public DateTime PIS_Data_Cadastro { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Agência da conta bancária do funcionario
        /// </summary>
        public string Banco_Agencia { get; set; } = string.Empty;
        /// <summary>
        /// Conta bancária do funcionario
        /// </summary>
        public string Banco_Conta_Corrente { get; set; } = string.Empty;
        /// <summary>
        /// Tipo de Remuneracao
        /// </summary>
        public eTpRemuneracao Tipo_Remuneracao { get; set; } = eTpRemuneracao.Mensalista;
        /// <summary>
        /// Projeto para pagamento por Empreitada
        /// </summary>
        public string Empreitada { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre a Jornada
        /// </summary>
        public string Jornada_Extenso { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre Periculosidade
        /// </summary>
        public string Observacoes_Periculosidade { get; set; } = string.Empty;
        /// <summary>
        /// Valor do salario inicial
        /// </summary>
        public double Salario_Inicial { get; set; } = 0;
        /// <summary>
        /// Número de dependentes
        /// </summary>
        public int Numero_Dependentes { get; set; } = 0;
        /// <summary>
        /// Data da ultima alteração do cadastro
        /// </summary>
        public DateTime Data_Ultima_Alteracao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Each foreign key is stored as text beside a cache of the related object. An empty key
        /// means no relation, and the cache stays null until the matching property is read.
        /// </summary>
        private string myEmpl_posi_fkey = string.Empty;
        private clsCargo myCargo = null;
        private string myEmpl_dept_fkey = string.Empty;
        private clsDepartamento myDepartamento = null;
        private string myEmpl_bank_fkey = string.Empty;
        private clsBanco myBanco = null;
        private string myEmpl_nati_fkey = string.Empty;
        private clsNacionalidade myNacionalidade = null;
        private string myEmpl_ilev_fkey = string.Empty;
        private clsGrau_Instrucao myGrau_Instrucao = null;
        private string myEmpl_mars_fkey = string.Empty;
        private clsEstado_Civil myEstado_Civil = null;
        private string myEmpl_acco_fkey = string.Empty;
        private clsCentro_Custo_Receita myCentro_Custo = null;
        private string myEmpl_Imediato_Empl_fkey = string.Empty;
        private clsFuncionario myImediato = null;
        private string myempl_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Alteracao = null;
        /// <summary>
        /// Time-of-day fields as fractions of a day. double.MinValue means the field was never set
        /// or loaded. Double_To_Date maps that value, and any negative value, to DateTime.MinValue.
        /// </summary>
        private double myEmpl_in___time = double.MinValue;
        private double myEmpl_out__time = double.MinValue;
        private double myEmpl_lunc_out__time = double.MinValue;
        private double myEmpl_lunc_in___time = double.MinValue;
        #region Construtoras
        /// <summary>
        /// The constructor chosen decides which connection the related-object properties reuse or
        /// open. The session supplies the user ID that Salvar and the child-row methods send as
        /// author.
        /// </summary>
        public clsFuncionario(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsFuncionario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsFuncionario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion
        #region Metodos
        /// <summary>
        /// Saves the object. A blank ID selects the insert procedure and anything else selects the
        /// update. The same ID test runs again after execution to choose the key for the extension
        /// write and to adopt the new key.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure sp;
            if (ID.IsNullOrWhiteSpace())
            {
                // Insert: the new key comes back through the @chave return parameter, declared as
                // up to 12 characters. Codigo is sent only here, so an update never changes an
                // existing employee's code.
                sp = new Stored_Procedure("sp_clsFuncionario_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 12);
                sp.Adicionar_Parametro("@empl_code", SqlDbType.VarChar, Codigo);
            }
            else
            {
                // Update: the row is chosen by ID, and the code is not among the parameters.
                sp = new Stored_Procedure("sp_clsFuncionario_Salvar_Atualizar");
                sp.Adicionar_Parametro("@empl_pkey", SqlDbType.VarChar, ID);
            }
            // The author recorded for this save is the session user, not the Usuario_Alteracao
            // read from the last load.
            sp.Adicionar_Parametro("@empl_cuse_fkey", SqlDbType.VarChar, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@empl_posi_fkey", SqlDbType.VarChar, myEmpl_posi_fkey);
            sp.Adicionar_Parametro("@empl_dept_fkey", SqlDbType.VarChar, myEmpl_dept_fkey);
            sp.Adicionar_Parametro("@empl_desc", SqlDbType.VarChar, Nome);
            sp.Adicionar_Parametro("@empl_alia", SqlDbType.VarChar, Apelido);
            sp.Adicionar_Parametro("@empl_exte", SqlDbType.VarChar, Telefone_Comercial);
            sp.Adicionar_Parametro("@empl_admi_date", SqlDbType.DateTime, Data_Admissao, true);
            sp.Adicionar_Parametro("@empl_docu_01", SqlDbType.VarChar, CPF);
            sp.Adicionar_Parametro("@empl_docu_02", SqlDbType.VarChar, RG);
            sp.Adicionar_Parametro("@empl_docu_03", SqlDbType.VarChar, CTPS);
            sp.Adicionar_Parametro("@empl_docu_04", SqlDbType.VarChar, CBO);
            // With no address, every address column is sent as DBNull. With an address but no
            // city, only city and country are DBNull, and the other parts come from
            // Endereco_Pessoal.
            if (Endereco_Pessoal != null)
            {
                sp.Adicionar_Parametro("@empl_adrr", SqlDbType.VarChar, Endereco_Pessoal.Logradouro);
                sp.Adicionar_Parametro("@empl_numb", SqlDbType.VarChar, Endereco_Pessoal.Numero);
                sp.Adicionar_Parametro("@empl_comp", SqlDbType.VarChar, Endereco_Pessoal.Complemento);
                sp.Adicionar_Parametro("@empl_zip", SqlDbType.VarChar, Endereco_Pessoal.CEP);
                sp.Adicionar_Parametro("@empl_neib", SqlDbType.VarChar, Endereco_Pessoal.Bairro);
                sp.Adicionar_Parametro("@empl_stat", SqlDbType.VarChar, Endereco_Pessoal.UF);
                if (Endereco_Pessoal.Cidade != null)
                {
                    // City and country names come from the Cidade object and its Pais. The state
                    // comes from Endereco_Pessoal.UF, sent above.
                    sp.Adicionar_Parametro("@empl_city", SqlDbType.VarChar, Endereco_Pessoal.Cidade.Nome);
                    sp.Adicionar_Parametro("@empl_coun", SqlDbType.VarChar, Endereco_Pessoal.Cidade.Pais.Nome);
                }
                else
                {
                    sp.Adicionar_Parametro("@empl_city", SqlDbType.VarChar, DBNull.Value);
                    sp.Adicionar_Parametro("@empl_coun", SqlDbType.VarChar, DBNull.Value);
                }
            }
            else
            {
                sp.Adicionar_Parametro("@empl_adrr", SqlDbType.VarChar, DBNull.Value);
                sp.Adicionar_Parametro("@empl_numb", SqlDbType.VarChar, DBNull.Value);
                sp.Adicionar_Parametro("@empl_comp", SqlDbType.VarChar, DBNull.Value);
                sp.Adicionar_Parametro("@empl_zip", SqlDbType.VarChar, DBNull.Value);
                sp.Adicionar_Parametro("@empl_neib", SqlDbType.VarChar, DBNull.Value);
                sp.Adicionar_Parametro("@empl_city", SqlDbType.VarChar, DBNull.Value);
                sp.Adicionar_Parametro("@empl_stat", SqlDbType.VarChar, DBNull.Value);
                sp.Adicionar_Parametro("@empl_coun", SqlDbType.VarChar, DBNull.Value);
            }
            sp.Adicionar_Parametro("@empl_phon", SqlDbType.VarChar, Telefone_Pessoal);
            sp.Adicionar_Parametro("@empl_mobi", SqlDbType.VarChar, Celular_Pessoal);
            sp.Adicionar_Parametro("@empl_fax", SqlDbType.VarChar, FAX_Pessoal);
            sp.Adicionar_Parametro("@empl_inet_addr", SqlDbType.VarChar, Site_Pessoal);
            sp.Adicionar_Parametro("@empl_inet_mail", SqlDbType.VarChar, Email_Pessoal);
            // Enum values are sent as their integer text: Masculino "0", Feminino "1",
            // Nao_Informado "9", Indefinido "-1". _Carregar_Campos maps "0", "1" and "9" back, and
            // anything else to Indefinido.
            sp.Adicionar_Parametro("@empl_sex", SqlDbType.VarChar, Convert.ToInt16(Genero).ToString());
            sp.Adicionar_Parametro("@empl_birt_date", SqlDbType.DateTime, Data_Nascimento, true);
            sp.Adicionar_Parametro("@empl_nati_fkey", SqlDbType.VarChar, myEmpl_nati_fkey, true);
            sp.Adicionar_Parametro("@empl_ilev_fkey", SqlDbType.VarChar, myEmpl_ilev_fkey, true);
            sp.Adicionar_Parametro("@empl_mars_fkey", SqlDbType.VarChar, myEmpl_mars_fkey, true);
            sp.Adicionar_Parametro("@empl_moth_name", SqlDbType.VarChar, Nome_Mae);
            sp.Adicionar_Parametro("@empl_fath_name", SqlDbType.VarChar, Nome_Pai);
            sp.Adicionar_Parametro("@empl_depe_qty", SqlDbType.Decimal, Numero_Dependentes);
            sp.Adicionar_Parametro("@empl_bank_fkey", SqlDbType.VarChar, myEmpl_bank_fkey,true);
            sp.Adicionar_Parametro("@empl_agen", SqlDbType.VarChar, Banco_Agencia);
            sp.Adicionar_Parametro("@empl_acco", SqlDbType.VarChar, Banco_Conta_Corrente);
            sp.Adicionar_Parametro("@empl_base_sala", SqlDbType.Decimal, Salario_Inicial);
            // Sent in the same integer-text form: Horista "0" through Outros "5". Mensalista, the
            // default for a new object, is sent as "1".
            sp.Adicionar_Parametro("@empl_type_sala", SqlDbType.VarChar, Convert.ToInt16(Tipo_Remuneracao).ToString());
            // The time fields are sent as fractions of a day. An unset field still holds
            // double.MinValue and is sent as 0.
            sp.Adicionar_Parametro("@empl_in___time", SqlDbType.Decimal, myEmpl_in___time == double.MinValue ? 0 : myEmpl_in___time);
            sp.Adicionar_Parametro("@empl_out__time", SqlDbType.Decimal, myEmpl_out__time == double.MinValue ? 0 : myEmpl_out__time);
            sp.Adicionar_Parametro("@empl_lunc_out__time", SqlDbType.Decimal, myEmpl_lunc_out__time == double.MinValue ? 0 : myEmpl_lunc_out__time);
            sp.Adicionar_Parametro("@empl_lunc_in___time", SqlDbType.Decimal, myEmpl_lunc_in___time == double.MinValue ? 0 : myEmpl_lunc_in___time);
            // The remaining scalar fields are sent as they are, with the optional dates and keys
            // passed with the extra true argument, like the earlier date and key parameters.
            sp.Adicionar_Parametro("@empl_memo", SqlDbType.VarChar, Observacoes);
            sp.Adicionar_Parametro("@empl_inativo", SqlDbType.Bit, Inativo);
            sp.Adicionar_Parametro("@empl_carteira_reservista", SqlDbType.VarChar, Reservista_Numero);
            sp.Adicionar_Parametro("@empl_titulo_eleitor", SqlDbType.VarChar, Titulo_Eleitor);
            sp.Adicionar_Parametro("@empl_cnh_numero", SqlDbType.VarChar, CNH_Numero);
            sp.Adicionar_Parametro("@empl_cnh_categorias", SqlDbType.VarChar, CNH_Categorias);
            sp.Adicionar_Parametro("@empl_pis_data_cadastro", SqlDbType.DateTime, PIS_Data_Cadastro, true);
            sp.Adicionar_Parametro("@empl_pis_numero", SqlDbType.VarChar, PIS_Numero);
            sp.Adicionar_Parametro("@empl_data_desligamento", SqlDbType.DateTime, Data_Desligamento, true);
            sp.Adicionar_Parametro("@empl_tipo_sanguineo", SqlDbType.VarChar, Tipo_Sanguineo);
            sp.Adicionar_Parametro("@empl_caracteristicas_fisicas", SqlDbType.VarChar, Caracteristicas_Fisicas);
            sp.Adicionar_Parametro("@empl_natural_de", SqlDbType.VarChar, Natuaral_De);
            sp.Adicionar_Parametro("@empl_fgts_opcao", SqlDbType.DateTime, FGTS_Data_Opcao, true);
            sp.Adicionar_Parametro("@empl_fgts_retratacao", SqlDbType.DateTime, FGTS_Data_Retratacao, true);
            sp.Adicionar_Parametro("@empl_numero_matricula", SqlDbType.VarChar, Matricula);
            sp.Adicionar_Parametro("@empl_titulo_eleitor_zona", SqlDbType.VarChar, Titulo_Eleitor_Zona);
            sp.Adicionar_Parametro("@empl_titulo_eleitor_secao", SqlDbType.VarChar, Titulo_Eleitor_Secao);
            sp.Adicionar_Parametro("@empl_rg_emissor", SqlDbType.VarChar, RG_Emissor);
            sp.Adicionar_Parametro("@empl_periculosidade", SqlDbType.VarChar, Observacoes_Periculosidade);
            sp.Adicionar_Parametro("@empl_jornada_extenso", SqlDbType.VarChar, Jornada_Extenso);
            sp.Adicionar_Parametro("@empl_projeto", SqlDbType.VarChar, Empreitada);
            sp.Adicionar_Parametro("@empl_acco_fkey", SqlDbType.VarChar, myEmpl_acco_fkey, true);
            sp.Adicionar_Parametro("@empl_ramal_1", SqlDbType.VarChar, Ramal_1);
            sp.Adicionar_Parametro("@empl_ramal_2", SqlDbType.VarChar, Ramal_2);
            sp.Adicionar_Parametro("@empl_email_comercial", SqlDbType.VarChar, Email_Comercial);
            sp.Adicionar_Parametro("@empl_imediato_empl_fkey", SqlDbType.VarChar, myEmpl_Imediato_Empl_fkey, true);
            // Holds the key returned by the insert; it stays empty on an update.
            string novoID = string.Empty;
            try
            {
                // Both procedure calls run inside one transaction, so a failure while writing the
                // extension slots also rolls back the main insert or update.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(sp);
                // The return value is read after execution. ID is not assigned yet, so the checks
                // below still see it blank and pick novoID.
                if (ID.IsNullOrWhiteSpace()) { novoID = sp.Retorno_Valor.ToString(); }
                // Extension values are written by a separate procedure for both new and existing
                // employees, keyed by the new or the current ID.
                sp = new Stored_Procedure("sp_clsFuncionario_Salvar_Inserir_Extensao");
                sp.Adicionar_Parametro("@empxt_empl_fkey", SqlDbType.Char, ID.IsNullOrWhiteSpace() ? novoID : ID);
                for (int contador = 1; contador <= cntMaxExtensaoCadastral; contador++)
                {
                    // Each slot sends four values. Example: slot 3 produces empxt_varchar_03,
                    // empxt_datetime_03, empxt_numeric_03 and empxt_bit_03, because the
                    // {contador:00} format pads 3 to 03.
                    sp.Adicionar_Parametro($"empxt_varchar_{contador:00}", SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(contador));
                    // An unset slot date (DateTime.MinValue) is sent as DBNull so the column stays
                    // empty. On load, DBNull turns back into DateTime.MinValue, so the round trip
                    // keeps the unset value.
                    if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(contador) != DateTime.MinValue)
                        sp.Adicionar_Parametro($"empxt_datetime_{contador:00}", SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(contador));
                    else
                        sp.Adicionar_Parametro($"empxt_datetime_{contador:00}", SqlDbType.DateTime, DBNull.Value);
                    sp.Adicionar_Parametro($"empxt_numeric_{contador:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(contador));
                    sp.Adicionar_Parametro($"empxt_bit_{contador:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(contador));
                }
                myConexao.Executar_Stored_Procedure(sp);
                // The commit runs only after both procedures have completed without an exception.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception erro)
            {
                // Any failure rolls back both writes and rethrows the error through
                // Erros.Traduzir_Erro. ID keeps its earlier value, so a failed insert can be
                // attempted again as an insert.
                myConexao.Transacao_Rollback(); 
                throw Erros.Traduzir_Erro(erro); 
            }
            // Only a successful insert reaches here with a blank ID. It adopts the new key and
            // marks the object loaded without rereading the row, so Data_Ultima_Alteracao keeps
            // its previous value until Carregar runs.
            if (ID.IsNullOrWhiteSpace())
            {
                ID = novoID;
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true when a row with this ID was found and copied into the object. Returns false
        /// when none matched, in which case every property keeps its previous value. A blank ID
        /// throws a translated CampoNaoPreenchido_Exception before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (ID.Trim() == string.Empty) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Carregar_ID");
            sp.Adicionar_Parametro("@empl_pkey", SqlDbType.Char, ID);
            // Database errors are rethrown through Erros.Traduzir_Erro. The result is read from
            // sp.Retorno_DataSet, where only Tables[0] and its first row are used.
            try { myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.e03_Tabela); }
            catch (Exception erro) { throw Erros.Traduzir_Erro(erro); }
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }
            // The result is computed before the DataSet is disposed, because the row count cannot
            // be read from it afterwards.
            bool resultado = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return resultado;
        }
        #endregion
        #region Funções Privadas
        /// <summary>
        /// Copies the first row of the first table; Carregar calls this only when at least one row
        /// exists. Text columns go through ToString, so DBNull becomes an empty string. Dates check
        /// for DBNull. The time fractions, salary, dependents, inactive flag and update date are
        /// converted directly.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as filled from the database, the same flag Salvar sets after an
            // insert.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["empl_pkey"].ToString();
            // Only some text fields are trimmed: Codigo, Nome, Apelido and the contact fields up
            // to Email_Comercial lose padding. ID and the fields from Matricula onward keep
            // whatever spaces the database returns.
            Codigo = dsQry.Tables[0].Rows[0]["empl_code"].ToString().Trim();
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["empl_inativo"]);
            Nome = dsQry.Tables[0].Rows[0]["empl_desc"].ToString().Trim();
            Apelido = dsQry.Tables[0].Rows[0]["empl_alia"].ToString().Trim();
            Telefone_Comercial = dsQry.Tables[0].Rows[0]["empl_exte"].ToString().Trim();
            Email_Pessoal = dsQry.Tables[0].Rows[0]["empl_inet_mail"].ToString().Trim();
            Ramal_1 = dsQry.Tables[0].Rows[0]["empl_ramal_1"].ToString().Trim();
            Ramal_2 = dsQry.Tables[0].Rows[0]["empl_ramal_2"].ToString().Trim();
            Email_Comercial = dsQry.Tables[0].Rows[0]["empl_email_comercial"].ToString().Trim();
            // A DBNull date becomes DateTime.MinValue, the same default a new object has.
            if (!dsQry.Tables[0].Rows[0]["empl_admi_date"].Equals(DBNull.Value))
                Data_Admissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_admi_date"]);
            else
                Data_Admissao = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["empl_data_desligamento"].Equals(DBNull.Value))
                Data_Desligamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_data_desligamento"]);
            else
                Data_Desligamento = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["empl_birt_date"].Equals(DBNull.Value))
                Data_Nascimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_birt_date"]);
            else
                Data_Nascimento = DateTime.MinValue;
            Matricula = dsQry.Tables[0].Rows[0]["empl_numero_matricula"].ToString();
            // A new address object is always built, even when every address column is empty, so
            // Endereco_Pessoal is not null after a load. The state column is stored as
            // Cidade.UF.Sigla and the country as Cidade.Pais.Nome, and each helper object gets a
            // null session.
            Endereco_Pessoal = new clsEndereco(null)
            {
                Logradouro = dsQry.Tables[0].Rows[0]["empl_adrr"].ToString(),
                Numero = dsQry.Tables[0].Rows[0]["empl_numb"].ToString(),
                Complemento = dsQry.Tables[0].Rows[0]["empl_comp"].ToString(),
                CEP = dsQry.Tables[0].Rows[0]["empl_zip"].ToString(),
                Bairro = dsQry.Tables[0].Rows[0]["empl_neib"].ToString(),
                Cidade = new clsCidade(null)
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
                }
            };
            Telefone_Pessoal = dsQry.Tables[0].Rows[0]["empl_phon"].ToString();
            FAX_Pessoal = dsQry.Tables[0].Rows[0]["empl_fax"].ToString();
            Celular_Pessoal = dsQry.Tables[0].Rows[0]["empl_mobi"].ToString();
            Site_Pessoal = dsQry.Tables[0].Rows[0]["empl_inet_addr"].ToString();
            Natuaral_De = dsQry.Tables[0].Rows[0]["empl_natural_de"].ToString();
            Nome_Mae = dsQry.Tables[0].Rows[0]["empl_moth_name"].ToString();
            Nome_Pai = dsQry.Tables[0].Rows[0]["empl_fath_name"].ToString();
            // Maps the stored text back to eSexo; see Salvar for the forward mapping. Example: "9"
            // gives Nao_Informado, while an empty or unknown value gives Indefinido.
            if (dsQry.Tables[0].Rows[0]["empl_sex"].ToString() == "0")
                Genero = eSexo.Masculino;
            else if (dsQry.Tables[0].Rows[0]["empl_sex"].ToString() == "1")
                Genero = eSexo.Feminino;
            else if (dsQry.Tables[0].Rows[0]["empl_sex"].ToString() == "9")
                Genero = eSexo.Nao_Informado;
            else
                Genero = eSexo.Indefinido;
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
            if (!dsQry.Tables[0].Rows[0]["empl_fgts_opcao"].Equals(DBNull.Value))
                FGTS_Data_Opcao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_fgts_opcao"]);
            else
                FGTS_Data_Opcao = DateTime.MinValue;
            if (!dsQry.Tables[0].Rows[0]["empl_fgts_retratacao"].Equals(DBNull.Value))
                FGTS_Data_Retratacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_fgts_retratacao"]);
            else
                FGTS_Data_Retratacao = DateTime.MinValue;
            CNH_Numero = dsQry.Tables[0].Rows[0]["empl_cnh_numero"].ToString();
            CNH_Categorias = dsQry.Tables[0].Rows[0]["empl_cnh_categorias"].ToString();
            PIS_Numero = dsQry.Tables[0].Rows[0]["empl_pis_numero"].ToString();
            if (!dsQry.Tables[0].Rows[0]["empl_pis_data_cadastro"].Equals(DBNull.Value))
                PIS_Data_Cadastro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_pis_data_cadastro"]);
            else
                PIS_Data_Cadastro = DateTime.MinValue;
            Banco_Agencia = dsQry.Tables[0].Rows[0]["empl_agen"].ToString();
            Banco_Conta_Corrente = dsQry.Tables[0].Rows[0]["empl_acco"].ToString();
            // Maps the stored text back to eTpRemuneracao. Example: "3" gives Diarista, and empty
            // or unknown text gives Indefinido, which a later Salvar writes as "-1".
            if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "0")
                Tipo_Remuneracao = eTpRemuneracao.Horista;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "1")
                Tipo_Remuneracao = eTpRemuneracao.Mensalista;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "2")
                Tipo_Remuneracao = eTpRemuneracao.Empreitada;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "3")
                Tipo_Remuneracao = eTpRemuneracao.Diarista;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "4")
                Tipo_Remuneracao = eTpRemuneracao.Comissionado;
            else if (dsQry.Tables[0].Rows[0]["empl_type_sala"].ToString() == "5")
                Tipo_Remuneracao = eTpRemuneracao.Outros;
            else
                Tipo_Remuneracao = eTpRemuneracao.Indefinido;
            Empreitada = dsQry.Tables[0].Rows[0]["empl_projeto"].ToString();
            // These are raw fractions of a day. The Jornada properties convert them to DateTime
            // only when read.
            myEmpl_in___time = Convert.ToDouble(dsQry.Tables[0].Rows[0]["empl_in___time"]);
            myEmpl_out__time = Convert.ToDouble(dsQry.Tables[0].Rows[0]["empl_out__time"]);
            myEmpl_lunc_out__time = Convert.ToDouble(dsQry.Tables[0].Rows[0]["empl_lunc_out__time"]);
            myEmpl_lunc_in___time = Convert.ToDouble(dsQry.Tables[0].Rows[0]["empl_lunc_in___time"]);
            Jornada_Extenso = dsQry.Tables[0].Rows[0]["empl_jornada_extenso"].ToString();
            Observacoes_Periculosidade = dsQry.Tables[0].Rows[0]["empl_periculosidade"].ToString();
            Salario_Inicial = Convert.ToDouble(dsQry.Tables[0].Rows[0]["empl_base_sala"]);
            Numero_Dependentes = Convert.ToInt32(dsQry.Tables[0].Rows[0]["empl_depe_qty"]);
            // Each cache is cleared next to its key, so the next property read fetches the related
            // object for the newly loaded key instead of one cached for a previous ID.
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
            // The last editor's key, exposed only through the read-only Usuario_Alteracao pair.
            myempl_cuse_fkey = dsQry.Tables[0].Rows[0]["empl_cuse_fkey"].ToString();
            myUsuario_Alteracao = null;
            // Set only here; Salvar does not send this value.
            Data_Ultima_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["empl_upda_date"]);
            // Stored photo bytes are decoded into an Image. A null column gives null, and any
            // decoding failure is caught and also gives null, so a bad image does not stop the
            // load.
            if (dsQry.Tables[0].Rows[0]["empl_foto"].Equals(DBNull.Value))
                Foto = null;
            else
            {
                try
                {
                    byte[] Imagem = (byte[])dsQry.Tables[0].Rows[0]["empl_foto"];
                    // The stream is not closed here, because an Image created with
                    // Image.FromStream reads from its stream during its lifetime.
                    MemoryStream memStreamImagem = new MemoryStream(Imagem);
                    Foto = Image.FromStream(memStreamImagem);
                }
                catch { Foto = null; }
            }
            // A fresh container discards any slot values set before the load. Every slot from 1 to
            // 10 is then filled, with DBNull becoming empty text, DateTime.MinValue, 0 or false.
            Extensao_Cadastral = new clsExtensao_Cadastral();
            for (int contador = 1; contador <= cntMaxExtensaoCadastral; contador++)
            {
                Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(contador, dsQry.Tables[0].Rows[0][$"empxt_varchar_{contador:00}"].ToString().Trim());
                if (!dsQry.Tables[0].Rows[0][$"empxt_datetime_{contador:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(contador, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"empxt_datetime_{contador:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(contador, DateTime.MinValue);
                if (!dsQry.Tables[0].Rows[0][$"empxt_numeric_{contador:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(contador, Convert.ToDouble(dsQry.Tables[0].Rows[0][$"empxt_numeric_{contador:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(contador, 0);
                if (!dsQry.Tables[0].Rows[0][$"empxt_bit_{contador:00}"].Equals(DBNull.Value))
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(contador, Convert.ToBoolean(dsQry.Tables[0].Rows[0][$"empxt_bit_{contador:00}"]));
                else
                    Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(contador, false);
            }
        }
        /// <summary>
        /// Writes only the photo column, outside any transaction, and leaves the Foto property
        /// unchanged. A non-null image is re-encoded as JPEG bytes, and null clears the column with
        /// DBNull. Requires a saved ID and throws a translated CampoNaoPreenchido_Exception
        /// otherwise.
        /// </summary>
        public void Atualizar_Foto(Image objImagem)
        {
            if (ID.IsNullOrWhiteSpace()) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Atualizar_Foto");
            sp.Adicionar_Parametro("@empl_pkey", SqlDbType.Char, ID);
            if (objImagem != null)
                sp.Adicionar_Parametro("@empl_foto", SqlDbType.Image, Imagens.Converter(objImagem, ImageFormat.Jpeg));
            else
                sp.Adicionar_Parametro("@empl_foto", SqlDbType.Image, DBNull.Value);
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Inserts one pay record for this employee's ID, with the session user as author and the
        /// amount typed as Money. It runs as a single procedure call and changes nothing on this
        /// object.
        /// </summary>
        public void Adicionar_Remuneracao(DateTime data, double valor, string descritivo)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Adicionar_Remuneracao");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@emsl_empl_fkey", SqlDbType.Char, ID);
            sp.Adicionar_Parametro("@emsl_data", SqlDbType.DateTime, data);
            sp.Adicionar_Parametro("@emsl_valor", SqlDbType.Money, valor);
            sp.Adicionar_Parametro("@emsl_periodo", SqlDbType.VarChar, descritivo);
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Removes a pay record by its key. The key arrives as text, and Guid.Parse throws a
        /// FormatException for a string that is not a GUID, before any database call.
        /// </summary>
        public void Remover_Remuneracao(string sEmsl_pkey)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Remover_Remuneracao");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@emsl_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmsl_pkey));
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Adds a beneficiary row linked to this employee's ID, recording the session user as
        /// author.
        /// </summary>
        public void Adicionar_Beneficiario(string nome, DateTime nascimento, string parentesco)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Adicionar_Beneficiario");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@embn_empl_fkey", SqlDbType.Char, ID);
            sp.Adicionar_Parametro("@embn_nome", SqlDbType.VarChar, nome);
            sp.Adicionar_Parametro("@embn_nascimento", SqlDbType.DateTime, nascimento);
            sp.Adicionar_Parametro("@embn_parentesco", SqlDbType.VarChar, parentesco);
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Removes a beneficiary by its GUID key, parsed from text the same way as in
        /// Remover_Remuneracao.
        /// </summary>
        public void Remover_Beneficiario(string sEmsl_pkey)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Remover_Beneficiario");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@embn_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmsl_pkey));
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Records a leave period from saida to retorno with a reason, linked to this employee's
        /// ID. No ordering check between the two dates is made here.
        /// </summary>
        public void Adicionar_Afastamento(DateTime saida, DateTime retorno, string motivo)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Adicionar_Afastamento");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@emaf_empl_fkey", SqlDbType.Char, ID);
            sp.Adicionar_Parametro("@emaf_data_saida", SqlDbType.DateTime, saida);
            sp.Adicionar_Parametro("@emaf_data_retorno", SqlDbType.DateTime, retorno);
            sp.Adicionar_Parametro("@emaf_motivo", SqlDbType.VarChar, motivo);
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Removes a leave record by its GUID key; text that is not a GUID throws before the
        /// procedure runs.
        /// </summary>
        public void Remover_Afastamento(string sEmaf_pkey)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Remover_Afastamento");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@emaf_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmaf_pkey));
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Records a union contribution with its slip number, date, Money-typed amount and union
        /// name, linked to this employee's ID.
        /// </summary>
        public void Adicionar_Contribuicao_Sindical(string numero_guia, DateTime data, double valor, string nome_sindicato)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Adicionar_Contribuicao_Sindical");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@emcs_empl_fkey", SqlDbType.Char, ID);
            sp.Adicionar_Parametro("@emcs_num_guia", SqlDbType.VarChar, numero_guia);
            sp.Adicionar_Parametro("@emcs_data", SqlDbType.DateTime, data);
            sp.Adicionar_Parametro("@emcs_valor", SqlDbType.Money, valor);
            sp.Adicionar_Parametro("@emcs_nome_sindicato", SqlDbType.VarChar, nome_sindicato);
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Removes a union contribution by its GUID key, parsed from text as in the other removal
        /// methods.
        /// </summary>
        public void Remover_Contribuicao_Sindical(string sEmaf_pkey)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Remover_Contribuicao_Sindical");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@emcs_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmaf_pkey));
            myConexao.Executar_Stored_Procedure(sp);
        }
        public void Adicionar_Ferias(DateTime data_de, DateTime data_ate, DateTime data_ref_de, DateTime data_ref_ate)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Adicionar_Ferias");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@emfr_empl_fkey", SqlDbType.Char, ID);
            sp.Adicionar_Parametro("@emfr_inicio", SqlDbType.DateTime, data_de);
            sp.Adicionar_Parametro("@emfr_fim", SqlDbType.DateTime, data_ate);
            sp.Adicionar_Parametro("@emfr_referente_inicio", SqlDbType.DateTime, data_ref_de);
            sp.Adicionar_Parametro("@emfr_referente_fim", SqlDbType.DateTime, data_ref_ate);
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Removes a vacation record by its GUID key, with the session user sent as author.
        /// </summary>
        public void Remover_Ferias(string sEmfr_pkey)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsFuncionario_Remover_Ferias");
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            sp.Adicionar_Parametro("@emfr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sEmfr_pkey));
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Inverse of Time_To_Double. The fraction becomes whole seconds, which are split into
        /// hours, minutes and seconds on day 0001-01-01. Example: 0.3541666… times 86400 is 30600
        /// seconds, giving 8 h 30 min 0 s. double.MinValue and any negative value return
        /// DateTime.MinValue.
        /// </summary>
        private DateTime Double_To_Date(double numero)
        {
            if (numero == double.MinValue || numero < 0) return DateTime.MinValue;
            // Rounding away from zero absorbs floating error. Example: 0.7083333 times 86400 is
            // 61199.99712, which rounds to 61200 and gives 17:00:00 instead of 16:59:59.
            double segundos = Math.Round(numero * 24 * 60 * 60, MidpointRounding.AwayFromZero);
            int horas = (int)(Math.Truncate(segundos / 3600));
            int minutos = (int)(Math.Truncate((segundos % 3600) / 60));
            int segundo = (int)(Math.Truncate(segundos % 60));
            return new DateTime(1, 1, 1, horas, minutos, segundo);
        }
        /// <summary>
        /// Keeps only the hour, minute and second, dropping the date and the milliseconds. Example:
        /// 13:45:30 is 49530 seconds, and 49530 / 86400 ≈ 0.573264. The result is always from 0 up
        /// to 86399/86400, just under 1.
        /// </summary>
        private double Time_To_Double(DateTime horario)
        {
            var hora = horario.Hour;
            var minuto = horario.Minute;
            var segundo = horario.Second;
            double totalSegundos = (hora * 3600) + (minuto * 60) + segundo;
            double numero = totalSegundos / 86400d;
            return numero;
        }
        #endregion
        #region Enumeradores
        /// <summary>
        /// These numbers are what Salvar stores as text in empl_sex and what _Carregar_Campos reads
        /// back, so renumbering a member changes the meaning of existing rows. Nao_Informado is the
        /// default for a new employee.
        /// </summary>
        public enum eSexo : int
        {
            Indefinido = -1,
            Masculino = 0,
            Feminino = 1,
            Nao_Informado = 9,
        }
        /// <summary>
        /// These numbers are stored as text in empl_type_sala and read back by _Carregar_Campos.
        /// Mensalista (1) is the default for a new employee, and Indefinido (-1) covers any
        /// unrecognised stored value.
        /// </summary>
        public enum eTpRemuneracao : int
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

    }
}
