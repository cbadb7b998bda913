/*
 * Represents a company branch with its address and its accountant, and moves them to and from the
 * database through stored procedures on the base connection. Salvar flattens the branch, its
 * clsEndereco and its clsContabilista into one procedure call: it inserts when ID is blank and
 * updates otherwise. Carregar fetches a row by ID, and _Carregar unpacks it, building UF, city and
 * country objects along the way. Pegar_Filiais lists the branches and loads each one in turn. Only
 * the constructors that take a connection create the address and accountant objects that Salvar
 * and _Carregar dereference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Std;
using CALTARIX.Std.Funcoes;
using CALTARIX.Exceptions.Std;

namespace BriveVan.Objetos.Std
{
    public class clsFilial : ClasseBase
    {
        public const string cntID_Tipo_Dados = "VARCHAR(3)";

        private string myID = string.Empty;
        private string myRazao_Social = string.Empty;
        private string myFantasia = string.Empty;
        private string mySite_stat = string.Empty;
        private string mySite_city = string.Empty;
        private string myCNPJ = string.Empty;
        private string myIE = string.Empty;
        private string myIM = string.Empty;
        private string myCNAE = string.Empty;
        private string myTelefone = string.Empty;
        private string myFAX = string.Empty;
        private string myEmail = string.Empty;
        private string myObservacoes = string.Empty;
        /// <summary>
        /// New branches keep Desconhecido until it is set; _Carregar maps the stored code back onto
        /// this field.
        /// </summary>
        private clsFilial.eCodigo_Regime_Tributario myRegime_Tributario = clsFilial.eCodigo_Regime_Tributario.Desconhecido;
        private clsEndereco myEndereco = null;
        /// <summary>
        /// Created only by the connection-taking constructors; the Contabilista property has no
        /// setter, so an instance built from the session alone keeps it null.
        /// </summary>
        private clsContabilista myContabilista = null;
        private string mySite = string.Empty;
        /// <summary>
        /// Filled from site_aliquota_pis and site_aliquota_cofins by _Carregar; Salvar sends
        /// neither rate, so saving does not change them in the database.
        /// </summary>
        private double myAliquota_PIS = 0.0;
        private double myAliquota_COFINS = 0.0;

        /// <summary>
        /// Leaves the connection, address and accountant null. Carregar and Pegar_Filiais then need
        /// a connection assigned through Conexao, and Salvar and _Carregar need an address and an
        /// accountant, which cannot be supplied afterwards.
        /// </summary>
        public clsFilial(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// The branch, its address and its accountant each get their own connection built from the
        /// same string.
        /// </summary>
        public clsFilial(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            myEndereco = new clsEndereco(objSessao, sString_Conexao);
            myContabilista = new clsContabilista(objSessao, sString_Conexao);
        }

        /// <summary>
        /// All three objects share the caller's connection.
        /// </summary>
        public clsFilial(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            myEndereco = new clsEndereco(objSessao, objConexao);
            myContabilista = new clsContabilista(objSessao, objConexao);
        }

        /// <summary>
        /// Values 1 to 3 match the codes _Carregar reads from site_cod_reg_trib; 0 covers a blank
        /// or unrecognized code.
        /// </summary>
        public enum eCodigo_Regime_Tributario
        {
            Desconhecido = 0,
            Simples_Nacional = 1,
            Simples_Nacional_Excesso_Receita = 2,
            Regime_Normal = 3
        }

        public string ID
        {
            set
            {
                myID = value;
            }
            get
            {
                return myID;
            }
        }

        public string Razao_Social
        {
            set
            {
                myRazao_Social = value;
            }
            get
            {
                return myRazao_Social;
            }
        }

        public string Fantasia
        {
            set
            {
                myFantasia = value;
            }
            get
            {
                return myFantasia;
            }
        }

        public string CNPJ
        {
            set
            {
                myCNPJ = value;
            }
            get
            {
                return myCNPJ;
            }
        }

        public string IE
        {
            set
            {
                myIE = value;
            }
            get
            {
                return myIE;
            }
        }

        public string IM
        {
            set
            {
                myIM = value;
            }
            get
            {
                return myIM;
            }
        }

        public string CNAE
        {
            set
            {
                myCNAE = value;
            }
            get
            {
                return myCNAE;
            }
        }

        public string Telefone
        {
            set
            {
                myTelefone = value;
            }
            get
            {
                return myTelefone;
            }
        }

        public string FAX
        {
            set
            {
                myFAX = value;
            }
            get
            {
                return myFAX;
            }
        }

        public string Email
        {
            set
            {
                myEmail = value;
            }
            get
            {
                return myEmail;
            }
        }

        public string Site
        {
            set
            {
                mySite = value;
            }
            get
            {
                return mySite;
            }
        }

        public string Observacoes
        {
            set
            {
                myObservacoes = value;
            }
            get
            {
                return myObservacoes;
            }
        }

        public clsEndereco Endereco
        {
            set
            {
                myEndereco = value;
            }
            get
            {
                return myEndereco;
            }
        }

        public clsContabilista Contabilista
        {
            get
            {
                return myContabilista;
            }
        }

        public clsFilial.eCodigo_Regime_Tributario Regime_Tributario
        {
            get
            {
                return myRegime_Tributario;
            }
            set
            {
                myRegime_Tributario = value;
            }
        }

        /// <summary>
        /// Builds a display label from the numeric ID, the trade name and the formatted CNPJ. For
        /// example, ID "007", Fantasia "Centro" and CNPJ digits 12345678000195 give "7 - Centro
        /// [12.345.678/0001-95]". The CNPJ digits must parse as UInt64 and ID as int, so a blank or
        /// non-numeric value throws FormatException.
        /// </summary>
        public string Codigo_Fantasia_CNPJ
        {
            get
            {
                string sCNPJ = Textos.Pegar_Numeros(CNPJ);
                // The mask has 14 zero placeholders with escaped separators, and each zero
                // placeholder pads with a leading zero, so digits 191 format as
                // 00.000.000/0001-91.
                sCNPJ = Convert.ToUInt64(sCNPJ).ToString(@"00\.000\.000\/0000\-00");
                return string.Format("{0} - {1} [{2}]", int.Parse(ID).ToString(), Fantasia, sCNPJ);
            }
        }

        public double Aliquota_PIS
        {
            get
            {
                return myAliquota_PIS;
            }
            set
            {
                myAliquota_PIS = value;
            }
        }

        public double Aliquota_COFINS
        {
            get
            {
                return myAliquota_COFINS;
            }
            set
            {
                myAliquota_COFINS = value;
            }
        }

        public void Salvar()
        {
            Stored_Procedure spProcedure;
            if (string.IsNullOrWhiteSpace(ID))
            {
                spProcedure = new Stored_Procedure("sp_clsFilial_Salvar_Inserir");
                spProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                spProcedure = new Stored_Procedure("sp_clsFilial_Salvar_Atualizar");
                spProcedure.Adicionar_Parametro("@site_pkey", SqlDbType.Char, ID);
            }
            spProcedure.Adicionar_Parametro("@site_desc", SqlDbType.VarChar, Razao_Social);
            spProcedure.Adicionar_Parametro("@site_alia", SqlDbType.VarChar, Fantasia);
            spProcedure.Adicionar_Parametro("@site_docu_01", SqlDbType.VarChar, CNPJ);
            spProcedure.Adicionar_Parametro("@site_docu_02", SqlDbType.VarChar, IE);
            spProcedure.Adicionar_Parametro("@site_docu_03", SqlDbType.VarChar, IM);
            spProcedure.Adicionar_Parametro("@site_addr", SqlDbType.VarChar, Endereco.Logradouro);
            spProcedure.Adicionar_Parametro("@site_numb", SqlDbType.VarChar, Endereco.Numero);
            spProcedure.Adicionar_Parametro("@site_comp", SqlDbType.VarChar, Endereco.Complemento);
            spProcedure.Adicionar_Parametro("@site_zip", SqlDbType.VarChar, Endereco.CEP);
            spProcedure.Adicionar_Parametro("@site_neib", SqlDbType.VarChar, Endereco.Bairro);
            spProcedure.Adicionar_Parametro("@site_city", SqlDbType.VarChar, Endereco.Cidade_Nome);
            spProcedure.Adicionar_Parametro("@site_stat", SqlDbType.VarChar, Endereco.UF);
            // The country name comes from the city's Pais. _Carregar sets Pais directly only for
            // addresses outside Brasil; for the others it is whatever clsCidade.Carregar assigns.
            spProcedure.Adicionar_Parametro("@site_coun", SqlDbType.VarChar, Endereco.Cidade.Pais.Nome);
            spProcedure.Adicionar_Parametro("@site_phon", SqlDbType.VarChar, Telefone);
            spProcedure.Adicionar_Parametro("@site_fax", SqlDbType.VarChar, FAX);
            spProcedure.Adicionar_Parametro("@site_inet_addr", SqlDbType.VarChar, Site);
            spProcedure.Adicionar_Parametro("@site_inet_mail", SqlDbType.VarChar, Email);
            spProcedure.Adicionar_Parametro("@site_memo", SqlDbType.VarChar, Observacoes);
            spProcedure.Adicionar_Parametro("@site_cnae", SqlDbType.VarChar, CNAE);

            // The accountant's fields travel as parameters of the same branch procedure, so this
            // class is the only place in this code that saves them.
            spProcedure.Adicionar_Parametro("@site_contador_nome", SqlDbType.VarChar, Contabilista.Nome);
            spProcedure.Adicionar_Parametro("@site_contador_cpf", SqlDbType.VarChar, Contabilista.CPF);
            spProcedure.Adicionar_Parametro("@site_contador_crc", SqlDbType.VarChar, Contabilista.CRC);
            spProcedure.Adicionar_Parametro("@site_contador_cnpj_escritorio", SqlDbType.VarChar, Contabilista.CNPJ);
            spProcedure.Adicionar_Parametro("@site_contador_cep", SqlDbType.VarChar, Contabilista.Endereco.CEP);
            spProcedure.Adicionar_Parametro("@site_contador_endereco", SqlDbType.VarChar, Contabilista.Endereco.Logradouro);
            spProcedure.Adicionar_Parametro("@site_contador_numero", SqlDbType.VarChar, Contabilista.Endereco.Numero);
            spProcedure.Adicionar_Parametro("@site_contador_complemento", SqlDbType.VarChar, Contabilista.Endereco.Complemento);
            spProcedure.Adicionar_Parametro("@site_contador_bairro", SqlDbType.VarChar, Contabilista.Endereco.Bairro);
            spProcedure.Adicionar_Parametro("@site_contador_fone", SqlDbType.VarChar, Contabilista.Fone);
            spProcedure.Adicionar_Parametro("@site_contador_fax", SqlDbType.VarChar, Contabilista.FAX);
            spProcedure.Adicionar_Parametro("@site_contador_email", SqlDbType.VarChar, Contabilista.Email);
            spProcedure.Adicionar_Parametro("@site_contador_cidade", SqlDbType.VarChar, Contabilista.Endereco.Cidade_Nome);
            spProcedure.Adicionar_Parametro("@site_contador_uf", SqlDbType.VarChar, Contabilista.Endereco.UF);

            // A failure is rethrown as the exception Erros.Traduzir_Erro returns, and ID is left
            // unchanged, so calling Salvar again after a failed insert attempts another insert.
            try
            {
                myConexao.Executar_Stored_Procedure(spProcedure);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // On insert, the returned key becomes the ID and the object counts as loaded. An
            // update changes neither, so myCarregado reflects only earlier loads.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = spProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws the translated CampoNaoPreenchido_Exception for a blank ID before touching the
        /// database. When the procedure yields at least one row, the first row is copied into the
        /// object and true is returned; with no row, every field keeps its previous value and false
        /// is returned.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsFilial_Carregar_ID");
            spProcedure.Adicionar_Parametro("@site", SqlDbType.Char, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(spProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(spProcedure.Retorno_DataSet);
            }

            bool result = spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spProcedure.Retorno_DataSet.Dispose();
            spProcedure = null;
            return result;
        }

        /// <summary>
        /// Copies the first row of the first table into this branch, its address and its
        /// accountant. It marks the branch loaded before reading any column, so a missing or
        /// unconvertible column leaves myCarregado true with the fields only partly filled.
        /// </summary>
        private void _Carregar(DataSet dsQry)
        {
            myCarregado = true;
            // The key is read back from site_site and replaces whatever ID text was used for the
            // lookup.
            ID = dsQry.Tables[0].Rows[0]["site_site"].ToString();
            Razao_Social = dsQry.Tables[0].Rows[0]["site_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[0].Rows[0]["site_alia"].ToString().Trim();
            mySite_stat = dsQry.Tables[0].Rows[0]["site_stat"].ToString().Trim();
            mySite_city = dsQry.Tables[0].Rows[0]["site_city"].ToString().Trim();
            // Document numbers go through Textos.Pegar_Numeros while names and free text go
            // through Trim, so the two kinds of column are handled differently on the way in.
            CNPJ = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_docu_01"].ToString());
            IE = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_docu_02"].ToString());
            IM = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_docu_03"].ToString());
            CNAE = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_cnae"].ToString());
            // Maps the stored code text to the enum. "1", "2" and "3" pick the matching values. A
            // blank, a NULL (which converts to an empty string) or any other text, such as "4" or
            // " 3", yields Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString()))
                Regime_Tributario = eCodigo_Regime_Tributario.Desconhecido;
            else if (dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString() == "1")
                Regime_Tributario = eCodigo_Regime_Tributario.Simples_Nacional;
            else if (dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString() == "2")
                Regime_Tributario = eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita;                
            else if (dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString() == "3")
                Regime_Tributario = eCodigo_Regime_Tributario.Regime_Normal;
            else Regime_Tributario = eCodigo_Regime_Tributario.Desconhecido;
            Endereco.Logradouro = dsQry.Tables[0].Rows[0]["site_addr"].ToString().Trim();
            Endereco.Numero = dsQry.Tables[0].Rows[0]["site_numb"].ToString().Trim();
            Endereco.Complemento = dsQry.Tables[0].Rows[0]["site_comp"].ToString().Trim();
            Endereco.CEP = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_zip"].ToString());
            Endereco.Bairro = dsQry.Tables[0].Rows[0]["site_neib"].ToString().Trim();
            // The branch's state is looked up even when site_stat is blank, unlike the
            // accountant's state further down.
            clsUF objUF = new clsUF(mySessao, myConexao);
            objUF.Sigla = dsQry.Tables[0].Rows[0]["site_stat"].ToString();
            objUF.Carregar();
            clsCidade objCidade = new clsCidade(mySessao, myConexao);
            objCidade.Nome = dsQry.Tables[0].Rows[0]["site_city"].ToString().Trim();
            objCidade.UF = objUF;
            // Only the country text BRASIL, in any letter case, triggers a city lookup by name and
            // state. Any other country gets a fresh clsPais holding just the stored name, and that
            // city is not looked up.
            if (dsQry.Tables[0].Rows[0]["site_coun"].ToString().ToUpper() == "BRASIL")
                objCidade.Carregar();
            else
            {
                // This clsPais is built from the session alone, with no connection.
                objCidade.Pais = new clsPais(mySessao);
                objCidade.Pais.Nome = dsQry.Tables[0].Rows[0]["site_coun"].ToString();
            }
            Endereco.Cidade = objCidade;
            Telefone = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_phon"].ToString());
            FAX = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_fax"].ToString());
            Email = dsQry.Tables[0].Rows[0]["site_inet_mail"].ToString().Trim();
            Site = dsQry.Tables[0].Rows[0]["site_inet_addr"].ToString().Trim();
            Observacoes = dsQry.Tables[0].Rows[0]["site_memo"].ToString().Trim();

            // The accountant's fields are written through myContabilista and its Endereco, which
            // exist only when a connection-taking constructor created them.
            myContabilista.Nome = dsQry.Tables[0].Rows[0]["site_contador_nome"].ToString().Trim();
            myContabilista.CPF = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_cpf"].ToString());
            myContabilista.CRC = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_crc"].ToString());
            myContabilista.CNPJ = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_cnpj_escritorio"].ToString());
            myContabilista.Fone = dsQry.Tables[0].Rows[0]["site_contador_fone"].ToString().Trim();
            myContabilista.FAX = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_fax"].ToString());
            myContabilista.Email = dsQry.Tables[0].Rows[0]["site_contador_email"].ToString().Trim();
            myContabilista.Endereco.CEP = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_cep"].ToString());
            myContabilista.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["site_contador_endereco"].ToString().Trim();
            myContabilista.Endereco.Numero = dsQry.Tables[0].Rows[0]["site_contador_numero"].ToString().Trim();
            myContabilista.Endereco.Complemento = dsQry.Tables[0].Rows[0]["site_contador_complemento"].ToString().Trim();
            myContabilista.Endereco.Bairro = dsQry.Tables[0].Rows[0]["site_contador_bairro"].ToString().Trim();
            // The accountant's state and city are looked up only when their columns are non-blank.
            // Otherwise empty clsUF and clsCidade objects are still assigned, so
            // Contabilista.Endereco.Cidade is non-null after a load.
            clsUF objUF_Cont = new clsUF(mySessao, myConexao);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["site_contador_uf"].ToString()))
            {
                objUF_Cont.Sigla = dsQry.Tables[0].Rows[0]["site_contador_uf"].ToString().Trim();
                objUF_Cont.Carregar();
            }
            clsCidade objCidade_Cont = new clsCidade(mySessao, myConexao);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["site_contador_cidade"].ToString()))
            {
                objCidade_Cont.Nome = dsQry.Tables[0].Rows[0]["site_contador_cidade"].ToString().Trim();
                objCidade_Cont.UF = objUF_Cont;
                objCidade_Cont.Carregar();
            }
            myContabilista.Endereco.Cidade = objCidade_Cont;
            Aliquota_PIS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["site_aliquota_pis"]);
            Aliquota_COFINS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["site_aliquota_cofins"]);
        }

        /// <summary>
        /// Runs the listing procedure, then for each returned row creates a clsFilial on the same
        /// connection and calls its Carregar, so N branches cost N+1 procedure calls. Carregar's
        /// result is not checked, so a branch whose detail lookup returns no row is still added,
        /// carrying only its ID. Errors from the listing call reach the caller without passing
        /// through Erros.Traduzir_Erro.
        /// </summary>
        public List<clsFilial> Pegar_Filiais()
        {
            List<clsFilial> lstResultado = new List<clsFilial>();

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsFilial_Pegar_Filiais");
            myConexao.Carregar_Stored_Procedure(spProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow dr in spProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Each new branch shares myConexao and gets its own address and accountant objects
                // through the connection-taking constructor.
                clsFilial objFilial = new clsFilial(mySessao, myConexao);
                objFilial.ID = dr["site_site"].ToString();
                objFilial.Carregar(); 
                lstResultado.Add(objFilial);
            }
            return lstResultado;
        }
    }
}
