using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.ORM.MetaDados;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;

namespace BriveVan.Objetos
{
	/// <summary>
	///Classe desenvolvida para gerenciar as informações das filiais.</summary>
	[MetaDados_Tabela("Site")]
	public class clsFilial : ClasseBase
	{
		#region Variaveis

		///<summary>Sigla do tipo de dados na base de dados.</summary>
		public const string cntID_Tipo_Dados = "VARCHAR(3)";

		/// <summary>
		///Constante responsável por guardar o máximo de extensões cadastrais que uma 
        ///filial (site) pode conter.</summary>
		private const int cntMaxExtensaoCadastral = 10;

		/// <summary>
		///Variavel responsável por guardar o logotipo da filial.</summary>
		private Image myLogotipo = null;

		/// <summary>
		///Variavel responsável por guardar o estado de origem do registro.</summary>
		private string mySite_stat = string.Empty;

		/// <summary>
		///Variavel responsável por guardar a cidade de origem do registro.</summary>
		private string mySite_city = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o regime tributário.</summary>
		private eCodigo_Regime_Tributario myRegime_Tributario = eCodigo_Regime_Tributario.Desconhecido;

		/// <summary>
		///Variavel responsável por guardar o endereço da filial.</summary>
		private clsEndereco myEndereco = null;

		/// <summary>
		///Variavel responsável por guardar o contabilista da filial.</summary>
		private clsContabilista myContabilista = null;

		/// <summary>
		///Variavel responsável por guardar o email da filial.</summary>
		private string myEmail = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o site de internet da filial.</summary>
		private string mySite = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o fax da filial.</summary>
		private string myFAX = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o telefone principal da filial.</summary>
		private string myFone = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o CNAE.</summary>
		private string myCnae = string.Empty;

		/// <summary>
		///Variavel responsável por guardar a inscrição estadual da filial.</summary>
		private string myIE = string.Empty;

		/// <summary>
		///Variavel responsável por guardar a inscrição municipal da filial.</summary>
		private string myIM = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o cnpj da filial.</summary>
		private string myCnpj = string.Empty;

		/// <summary>
		///Variavel responsável por guardar a razão social da filial.</summary>
		private string myRazao_Social = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o fantasia da filial.</summary>
		private string myFantasia = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o centro de custo padrão para a filial.</summary>
		private string mySite_default_acco_fkey = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o código da filial.</summary>
		private string myID = string.Empty;

		/// <summary>
		///Variavel responsável por guardar o almoxarifado padrão.</summary>
		private string mySite_almx_padrao = string.Empty;
		/// <summary>
		///Variavel responsável por guardar o almoxarifado padrão.</summary>
		private clsAlmoxarifado myAlmoxarifado_Padrao = null;

		/// <summary>
		///Variavel responsável por guardar as observações relacionadas a filial.</summary>
		private string myObservacoes = string.Empty;

		/// <summary>
		///Variável responsável por guardar a alíquota de ISSQN.</summary>
		private decimal myAliquota_Issqn = 0;

		/// <summary>
		///Variável responsável por guardar a alíquota do importo do simples nacional.</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myAliquota_Simples_Nacional = 0;

		/// <summary>
		///Variável responsável por guardar a alíquota do PIS.</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myAliquota_PIS = 0;
		
		/// <summary>
		///Variável responsável por guardar a alíquota do COFINS.</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal myAliquota_COFINS = 0;

		/// <summary>
		///Variável responsável por guardar o centro de custo padrão.</summary>
        private clsCentro_Custo_Receita myCentro_Custo_Padrao = null;

		/// <summary>
		///Variável responsável por guardar o ID na tabela HIFS dos valores de PIS e COFINS.</summary>
		private string mySite_hifs_id = string.Empty;
		/// <summary>
		///Variável responsável por guardar a excessão fiscal referente ao PIS e COFINS.</summary>
		private clsExcecao_Fiscal myExcecao_Fiscal = null;
		#endregion

		#region Propriedades
		/// <summary>
		///Propriedade que retorna o email da filial.</summary>
		public string Email
		{
			get { return myEmail; }
			set { myEmail = value; }
		}

		/// <summary>
		///Propriedade que retorna o site de internet da filial.</summary>
		public string Site
		{
			get { return mySite; }
			set { mySite = value; }
		}

		/// <summary>
		///Propriedade que retorna o FAX da filial.</summary>
		public string FAX
		{
			get { return myFAX; }
			set { myFAX = value; }
		}

		/// <summary>
		///Propriedade que retorna o Telefone principal da filial.</summary>
		public string Telefone
		{
			get { return myFone; }
			set { myFone = value; }
		}

		/// <summary>
		///Propriedade que retorna o regime tributárioda filial.</summary>
		public eCodigo_Regime_Tributario Regime_Tributario
		{
			get { return myRegime_Tributario; }
			set { myRegime_Tributario = value; }
		}

		/// <summary>
		///Propriedade que retorna o CNAE da filial.</summary>
		public string CNAE
		{
			get { return myCnae; }
			set { myCnae = value; }
		}

		/// <summary>
		///Propriedade que retorna a IM da filial.</summary>
		public string IM
		{
			get { return myIM; }
			set { myIM = value; }
		}

		/// <summary>
		///Propriedade que retorna a IE da filial.</summary>
		public string IE
		{
			get { return myIE; }
			set { myIE = value; }
		}

		public string CNPJ
		{
			get { return myCnpj; }
			set { myCnpj = value; }
		}

		/// <summary>
		///Propriedade que retorna a razão social da filial.</summary>
		[MetaDados_Coluna("site_desc", eTipoColuna.Texto, 60)]
		public string Razao_Social
		{
			get { return myRazao_Social; }
			set { myRazao_Social = value; }
		}

		/// <summary>
		///Propriedade que retorna o nome fantasia da filial.</summary>
		[MetaDados_Coluna("site_alia", eTipoColuna.Texto, 40)]
		public string Fantasia
		{
			get { return myFantasia; }
			set { myFantasia = value; }
		}

		/// <summary>
		///Propriedade que retorna o código da filial.</summary>
		public string ID
		{
			get { return myID; }
			set { myID = value; }
		}

		/// <summary>
		///Propriedade que retorna o almoxarifado padrão da filial.</summary>
		public string Almoxarifado_Padrao_ID
		{
			get { return mySite_almx_padrao; }
		}
		/// <summary>
		///Propriedade que retorna o almoxarifado padrão da filial.</summary>
		public clsAlmoxarifado Almoxarifado_Padrao
		{
			get
			{

				// Loads the default warehouse only on first access and caches it; an empty ID
				// leaves the result null. _Carregar resets the cached object, so a reload forces a
				// fresh lookup.
				if (myAlmoxarifado_Padrao == null && mySite_almx_padrao != string.Empty)
				{

					// When the shared connection is open it is reused. Otherwise a separate
					// connection is built from the same connection string and closed after
					// loading, so the shared one is never opened here.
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
		///Propriedade que retorna o logotipo da filial.</summary>
		public Image Logotipo
		{
			get { return myLogotipo; }
		}

		/// <summary>
		///Propriedade que retorna a descrição com código, fantasia e CNPJ.</summary>
		public string Codigo_Fantasia_CNPJ
		{
			get
			{
				string sCNPJ = ExtString.CALTARIX_Formatar_CNPJ_CPF(CNPJ);
				// Throws when ID is empty or not an integer; the int round-trip strips leading
				// zeros, so an ID of "007" shows as "7 - ...".
				return string.Format("{0} - {1} [{2}]", int.Parse(ID).ToString(), Fantasia, sCNPJ);
			}
		}

		/// <summary>
		///Propriedade responsável por guardar a alíquota do importo do simples nacional. 
		/// O Simples Nacional é simplificação do recolhimento de diversos tributos 
		/// empresariais devidos pelas Microempresas (MEs) e Empresas de Pequeno Porte (EPPs), 
		/// por isso, esta alíquota é utilizada na transferência fiscais, para não haver a cobrança 
		/// de outros impostos em nota fiscal quando o item está sendo transferido de uma filial 
		/// para outra, ou, de um matriz para filial ou vice-versa.</summary>
		public decimal Aliquota_Simples_Nacional
		{
			get { return myAliquota_Simples_Nacional; }
			set { myAliquota_Simples_Nacional = value; }
		}

		/// <summary>
		///Propriedade responsável por retornar o centro de custo padrão da filial.</summary>
		public clsCentro_Custo_Receita Centro_Custo_Padrao
		{
			get
			{
				// Same lazy pattern as the warehouse: loaded once, and null while the foreign key
				// is empty.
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
				// A null value throws when its ID is read. The stored key follows the object, so
				// the two stay in step.
				myCentro_Custo_Padrao = value;
				mySite_default_acco_fkey = myCentro_Custo_Padrao.ID;
			}
		}

		/// <summary>
		///Propriedade responsável por retornar o contabilista da filial.</summary>
		public clsContabilista Contabilista
		{
			get { return myContabilista; }
		}

		/// <summary>
		///Propriedade responsável por retornar e setar as informações da filial.</summary>
		public clsEndereco Endereco
		{
			get { return myEndereco; }
			set { myEndereco = value; }
		}

        /// <summary>
        ///Propriedade que retorna e salva as observações relacionadas a filial.</summary>
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

		/// <summary>
		/// Propriedade que retorna ou seta a alíquota do PIS.
		/// </summary>
		public decimal Aliquota_PIS
		{
			get { return myAliquota_PIS; }
			set { myAliquota_PIS = value; }
		}

		/// <summary>
		/// Propriedade que retorna ou seta a alíquota do COFINS.
		/// </summary>
		public decimal Aliquota_COFINS
		{
			get { return myAliquota_COFINS; }
			set { myAliquota_COFINS = value; }
		}

		/// <summary>
		/// Propriedade responsável por retornar o ID da excessão fiscal referente ao PIS e COFINS.
		/// </summary>
		public string Excecao_Fiscal_ID
		{
			get { return mySite_hifs_id; }
		}
		/// <summary>
		/// Propriedade responsável por retornar a excessão fiscal referente ao PIS e COFINS.
		/// </summary>
		public clsExcecao_Fiscal Excecao_Fiscal
		{
			get
			{
				// Unlike the other lazy loaders, this one also treats a whitespace-only ID as
				// absent.
				if (myExcecao_Fiscal == null && !mySite_hifs_id.IsNullOrWhiteSpace())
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
				// Null clears the ID as well, so a later read does not load the old exception
				// again.
				myExcecao_Fiscal = value;
				if (value != null)
					mySite_hifs_id = myExcecao_Fiscal.ID;
				else
					mySite_hifs_id = string.Empty;
			}
		}
		
		/// <summary>
		///Propriedade que salva e retorna a alíquota para o ISSQN.</summary>
		public decimal Aliquota_ISSQN
		{
			get { return myAliquota_Issqn; }
			set { myAliquota_Issqn = value; }
		}

		/// <summary>
		///Propriedade que retorna a Extensão Cadastral</summary>
		public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

        /// <summary>
        ///Enumeração responsável por definir os regimes tributários para filial.</summary>
        public enum eCodigo_Regime_Tributario
		{
			Desconhecido = 0,
			Simples_Nacional = 1,
			Simples_Nacional_Excesso_Receita = 2,
			Regime_Normal = 3
		}
        #endregion

        #region Construtor
        /// <summary>
        ///Construtor da classe clsFilial.</summary>
        /// <param name="objSessao">Recebe a sessão relacionada ao usuário</param>
        public clsFilial(clsSessao objSessao) : base(objSessao)
		{
			myEndereco = new clsEndereco(objSessao, myConexao);
			myContabilista = new clsContabilista(objSessao, myConexao);
        } //New

		/// <summary>
		///Construtor da classe clsFilial.</summary>
		/// <param name="objSessao">Recebe a sessão relacionada ao usuário</param>
		/// <param name="sString_Conexao">Recebe a string de conexão</param>
		public clsFilial(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
			// Every constructor creates Endereco and Contabilista, since Salvar and _Carregar
			// dereference them.
			myEndereco = new clsEndereco(objSessao, myConexao);
			myContabilista = new clsContabilista(objSessao, myConexao);
		} //New

		/// <summary>
		///Construtor da classe clsFilial.</summary>
		/// <param name="objSessao">Recebe a sessão relacionada ao usuário</param>
		/// <param name="objConexao">Recebe o objeto de conexão.</param>
		public clsFilial(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
			myEndereco = new clsEndereco(objSessao,objConexao);
			myContabilista = new clsContabilista(objSessao,objConexao);
		} //New
        #endregion
        /// <summary>
        ///Função responsável por salvar as informações da Filial.</summary>
        public void Salvar()
		{
			CALTARIX.Stored_Procedure objSP;

			// An empty ID means a new record and an insert. The key is returned through an int
			// return parameter, not a result set.
			if (string.IsNullOrWhiteSpace(ID))
			{
				objSP = new CALTARIX.Stored_Procedure("sp_clsFilial_Salvar_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			}
			else
			{
                objSP = new CALTARIX.Stored_Procedure("sp_clsFilial_Salvar_Atualizar");
				objSP.Adicionar_Parametro("@site_code", SqlDbType.Char, ID);
			}

			objSP.Adicionar_Parametro("@site_desc", SqlDbType.VarChar, Razao_Social);
			objSP.Adicionar_Parametro("@site_alia", SqlDbType.VarChar, Fantasia);
			objSP.Adicionar_Parametro("@site_docu_01", SqlDbType.VarChar, CNPJ);
			objSP.Adicionar_Parametro("@site_docu_02", SqlDbType.VarChar, IE);
			objSP.Adicionar_Parametro("@site_docu_03", SqlDbType.VarChar, IM);
			objSP.Adicionar_Parametro("@site_addr", SqlDbType.VarChar, Endereco.Logradouro);
			objSP.Adicionar_Parametro("@site_numb", SqlDbType.VarChar, Endereco.Numero);
			objSP.Adicionar_Parametro("@site_comp", SqlDbType.VarChar, Endereco.Complemento);
			objSP.Adicionar_Parametro("@site_zip", SqlDbType.VarChar, Endereco.CEP);
			objSP.Adicionar_Parametro("@site_neib", SqlDbType.VarChar, Endereco.Bairro);
			objSP.Adicionar_Parametro("@site_city", SqlDbType.VarChar, Endereco.Cidade_Nome);
			objSP.Adicionar_Parametro("@site_stat", SqlDbType.VarChar, Endereco.UF);
			// Needs Endereco.Cidade and its Pais to be set. _Carregar only assigns Pais for
			// countries other than Brasil, and otherwise relies on objCidade.Carregar().
			objSP.Adicionar_Parametro("@site_coun", SqlDbType.VarChar, Endereco.Cidade.Pais.Nome);
			objSP.Adicionar_Parametro("@site_phon", SqlDbType.VarChar, Telefone);
			objSP.Adicionar_Parametro("@site_fax", SqlDbType.VarChar, FAX);
			objSP.Adicionar_Parametro("@site_inet_addr", SqlDbType.VarChar, Site);
			objSP.Adicionar_Parametro("@site_inet_mail", SqlDbType.VarChar, Email);
			objSP.Adicionar_Parametro("@site_memo", SqlDbType.VarChar, Observacoes);
			objSP.Adicionar_Parametro("@site_cnae", SqlDbType.VarChar, CNAE);
			objSP.Adicionar_Parametro("@site_contador_nome", SqlDbType.VarChar, Contabilista.Nome);
			objSP.Adicionar_Parametro("@site_contador_cpf", SqlDbType.VarChar, Contabilista.CPF);
			objSP.Adicionar_Parametro("@site_contador_crc", SqlDbType.VarChar, Contabilista.CRC);
			objSP.Adicionar_Parametro("@site_contador_cnpj_escritorio", SqlDbType.VarChar, Contabilista.CNPJ);
			objSP.Adicionar_Parametro("@site_contador_cep", SqlDbType.VarChar, Contabilista.Endereco.CEP);
			objSP.Adicionar_Parametro("@site_contador_endereco", SqlDbType.VarChar, Contabilista.Endereco.Logradouro);
			objSP.Adicionar_Parametro("@site_contador_numero", SqlDbType.VarChar, Contabilista.Endereco.Numero);
			objSP.Adicionar_Parametro("@site_contador_complemento", SqlDbType.VarChar, Contabilista.Endereco.Complemento);
			objSP.Adicionar_Parametro("@site_contador_bairro", SqlDbType.VarChar, Contabilista.Endereco.Bairro);
			objSP.Adicionar_Parametro("@site_contador_fone", SqlDbType.VarChar, Contabilista.Fone);
			objSP.Adicionar_Parametro("@site_contador_fax", SqlDbType.VarChar, Contabilista.FAX);
			objSP.Adicionar_Parametro("@site_contador_email", SqlDbType.VarChar, Contabilista.Email);
			objSP.Adicionar_Parametro("@site_contador_cidade", SqlDbType.VarChar, Contabilista.Endereco.Cidade_Nome);
			objSP.Adicionar_Parametro("@site_contador_uf", SqlDbType.VarChar, Contabilista.Endereco.UF);

			try
			{
				// Primeiro salva as informações da Filial.
				myConexao.Transacao_Begin();
				myConexao.Executar_Stored_Procedure(objSP);
				
				// Here ID is replaced with the key returned by the insert, before the extension
				// procedure uses it as siext_site.
				if (string.IsNullOrWhiteSpace(ID))
				{
					ID = objSP.Retorno_Valor.ToString();
				}

				objSP = new CALTARIX.Stored_Procedure("sp_clsFilial_Salvar_Inserir_Extensao");
				objSP.Adicionar_Parametro("siext_site", SqlDbType.Char, ID);
				// Writes all ten slots on every save, 01 through 10 (for example
				// siext_varchar_03). Slots with no value are still sent, so they overwrite
				// whatever is stored.
				for (int I = 1; I <= cntMaxExtensaoCadastral; I++)
				{
					objSP.Adicionar_Parametro("siext_varchar_" + string.Format("{0:00}", I), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(I));

					// DateTime.MinValue marks an empty date and is saved as NULL. It is also
					// outside the SQL DateTime range.
					if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(I) != DateTime.MinValue)
						objSP.Adicionar_Parametro("siext_datetime_" + string.Format("{0:00}", I), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(I));
					else
						objSP.Adicionar_Parametro("siext_datetime_" + string.Format("{0:00}", I), SqlDbType.DateTime, DBNull.Value);

					objSP.Adicionar_Parametro("siext_numeric_" + string.Format("{0:00}", I), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(I));
				}
				// Salva a extensão cadastral da filial
				myConexao.Executar_Stored_Procedure(objSP);

				myConexao.Transacao_Commit();
			}
			catch (Exception ex)
			{
				myConexao.Transacao_Rollback();
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}

			// ID was already filled inside the try after an insert, so this block does not run
			// after a successful save, and myCarregado is not set by Salvar.
			if (string.IsNullOrWhiteSpace(ID))
			{
				ID = objSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		} //Salvar

		/// <summary>
		///Função responsável por carregar as informações da Filial.</summary>
		public bool Carregar()
		{
			// A load needs a key; an empty ID is reported as a missing-field error instead of a
			// query with no result.
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFilial_Carregar_ID");
			objSP.Adicionar_Parametro("@site", SqlDbType.Char, ID);
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP);
			}
			catch (Exception ex)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
			}

			// A missing branch is not an error: the fields keep their current values and the
			// method returns false.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar(objSP.Retorno_DataSet);
			}
			
			var bResultado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return bResultado;
		} //Carregar
		
		/// <summary>
		/// Função responsável por carregar as informações da Filial.
		/// </summary>
		/// <param name="dsQry">Recebe o dataset com as informações básicas da classe.</param>
		private void _Carregar(DataSet dsQry)
		{
			myCarregado = true;

			// Each column is read from the first row only; further rows are ignored.
			ID = dsQry.Tables[0].Rows[0]["site_site"].ToString();
			Razao_Social = dsQry.Tables[0].Rows[0]["site_desc"].ToString().Trim();
			Fantasia = dsQry.Tables[0].Rows[0]["site_alia"].ToString().Trim();
			mySite_stat = dsQry.Tables[0].Rows[0]["site_stat"].ToString().Trim();
			mySite_city = dsQry.Tables[0].Rows[0]["site_city"].ToString().Trim();
			CNPJ = Documentos.Limpar_CNPJ_CPF(dsQry.Tables[0].Rows[0]["site_docu_01"].ToString());
			IE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_docu_02"].ToString());
			IM = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_docu_03"].ToString());
			CNAE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_cnae"].ToString());
			// Maps the stored code text to the enum. Empty, null or unknown codes all become
			// Desconhecido.
			if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString()))
				Regime_Tributario = eCodigo_Regime_Tributario.Desconhecido;
			else if (dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString() == "1") 
				Regime_Tributario = eCodigo_Regime_Tributario.Simples_Nacional;
			else if (dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString() == "2") 
				Regime_Tributario = eCodigo_Regime_Tributario.Simples_Nacional_Excesso_Receita;
			else if (dsQry.Tables[0].Rows[0]["site_cod_reg_trib"].ToString() == "3") 
				Regime_Tributario = eCodigo_Regime_Tributario.Regime_Normal;
			else 
				Regime_Tributario = eCodigo_Regime_Tributario.Desconhecido;

			Endereco.Logradouro = dsQry.Tables[0].Rows[0]["site_addr"].ToString().Trim();
			Endereco.Numero = dsQry.Tables[0].Rows[0]["site_numb"].ToString().Trim();
			Endereco.Complemento = dsQry.Tables[0].Rows[0]["site_comp"].ToString().Trim();
			Endereco.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_zip"].ToString());
			Endereco.Bairro = dsQry.Tables[0].Rows[0]["site_neib"].ToString().Trim();

			clsUF objUF = new clsUF(mySessao, myConexao);
			objUF.Sigla = dsQry.Tables[0].Rows[0]["site_stat"].ToString();
			objUF.Carregar();

			clsCidade objCidade = new clsCidade(mySessao, myConexao);
			objCidade.Nome = dsQry.Tables[0].Rows[0]["site_city"].ToString().Trim();
			objCidade.UF = objUF;
			// Only a country that compares equal to "BRASIL" after ToUpper gets its city looked up
			// in the database. Any other country keeps only the city name, UF and a new Pais
			// carrying the stored country name.
			if (dsQry.Tables[0].Rows[0]["site_coun"].ToString().ToUpper() == "BRASIL") {
				// Se for igual a Brasil passa as informações na variável e carrega as informações da cidade
				objCidade.Carregar();
			}
			else { 
				objCidade.Pais = new clsPais(mySessao);
				objCidade.Pais.Nome = dsQry.Tables[0].Rows[0]["site_coun"].ToString();
			}

			Endereco.Cidade = objCidade;
			Telefone = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_phon"].ToString());
			FAX = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_fax"].ToString());
			Email = dsQry.Tables[0].Rows[0]["site_inet_mail"].ToString().Trim();
			Site = dsQry.Tables[0].Rows[0]["site_inet_addr"].ToString().Trim();
			Observacoes = dsQry.Tables[0].Rows[0]["site_memo"].ToString().Trim();

			myContabilista.Nome = dsQry.Tables[0].Rows[0]["site_contador_nome"].ToString().Trim();
			myContabilista.CPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_contador_cpf"].ToString());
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

			clsUF objUF_Contabilista = new clsUF(mySessao, myConexao);
			// The accountant's UF and city are looked up only when filled. Empty values leave
			// blank objects, so the address always has a non-null Cidade.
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
			mySite_default_acco_fkey = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["site_default_acco_fkey"].ToString());

			// The Simples Nacional rate comes from a system parameter, not from the branch row, so
			// every branch loaded gets the same value. Convert.ToDecimal uses the current culture,
			// so "1,5" and "1.5" read differently by locale.
			if (!string.IsNullOrWhiteSpace(clsParametro.Pegar(myConexao, "@@SIMPLES_TRANSF_CRED_ICMS_ALIQ", this).Valor)) Aliquota_Simples_Nacional = Convert.ToDecimal(clsParametro.Pegar(myConexao, "@@SIMPLES_TRANSF_CRED_ICMS_ALIQ", this).Valor);
			else Aliquota_Simples_Nacional = 0;

			// Informações referentes ao logotipo.
			if (dsQry.Tables[0].Rows[0]["site_logo"].Equals(DBNull.Value))
			{
				// A logo that is missing or cannot be converted both leave Logotipo null; a bad
				// image never makes the load fail.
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

			mySite_almx_padrao = dsQry.Tables[0].Rows[0]["site_almx_padrao"].ToString();
			// Clears the cached warehouse so the next read loads the key just set.
			myAlmoxarifado_Padrao = null;
			
			// These conversions throw on DBNull, so the PIS and COFINS columns must not be null.
			// ISSQN, below, is guarded instead.
			Aliquota_PIS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["site_aliquota_pis"]);
			Aliquota_COFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["site_aliquota_cofins"]);
			mySite_hifs_id = dsQry.Tables[0].Rows[0]["site_hifs_id"].ToString();
			myExcecao_Fiscal = null;

			// A null or empty ISSQN keeps the value already in the field instead of resetting it
			// to zero.
			if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["site_aliquota_issqn"].ToString()))
			{
				myAliquota_Issqn = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["site_aliquota_issqn"]);
			}

			// A new object drops any extension values from a previous load before all ten slots
			// are filled again.
			Extensao_Cadastral = new clsExtensao_Cadastral();
			for (int I = 1; I <= cntMaxExtensaoCadastral; I++)
			{
				Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(I, dsQry.Tables[0].Rows[0]["siext_varchar_" + string.Format("{0:00}", I)].ToString().Trim());
				// NULL dates load as DateTime.MinValue, the same marker Salvar turns back into
				// NULL.
				if (!dsQry.Tables[0].Rows[0]["siext_datetime_" + string.Format("{0:00}", I)].Equals(DBNull.Value))
					Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(I, Convert.ToDateTime(dsQry.Tables[0].Rows[0]["siext_datetime_" + string.Format("{0:00}", I)]));
				else
					Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(I, DateTime.MinValue);

				if (!dsQry.Tables[0].Rows[0]["siext_numeric_" + string.Format("{0:00}", I)].Equals(DBNull.Value))
					Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(I, Convert.ToDecimal(dsQry.Tables[0].Rows[0]["siext_numeric_" + string.Format("{0:00}", I)]));
				else
					Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(I, 0);

				// This overwrites the trimmed text set at the top of the loop, so the stored text
				// ends up untrimmed. NULL becomes an empty string.
				if (!dsQry.Tables[0].Rows[0]["siext_varchar_" + string.Format("{0:00}", I)].Equals(DBNull.Value))
					Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(I, dsQry.Tables[0].Rows[0]["siext_varchar_" + string.Format("{0:00}", I)].ToString());
				else
					Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(I, string.Empty);
			}
		}

		/// <summary>
		///Função responsável por atualizar o logotipo da filial.</summary>
		/// <param name="Formato">Define o formato da imagem</param>
		/// <param name="objLogotipo">Define o objeto de imagem</param>
		public void Atualizar_Logotipo(ImageFormat Formato, Image objLogotipo)
		{
			// Updates only the logo column of a branch that already exists, outside Salvar;
			// Logotipo in memory is not changed.
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFilial_Atualizar_Logotipo");
			objSP.Adicionar_Parametro("@site_pkey", SqlDbType.Char, ID);
			// A null image clears the stored logo.
			if (objLogotipo == null)
			{
				objSP.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, DBNull.Value);
			}
			else
			{
				byte[] objFoto = Imagens.Converter(objLogotipo, Formato);
				objSP.Adicionar_Parametro("@Foto", SqlDbType.VarBinary, objFoto);
			}

			myConexao.Executar_Stored_Procedure(objSP);
			objSP = null;

		} //Atualizar_Logotipo

        /// <summary>
        ///Função responsável por pegar as filiais do sistema.</summary>
        public List<clsFilial> Pegar_Filiais()
		{
			return Pegar_Filiais(myConexao, mySessao);
		}

		/// <summary>
		///Função responsável por pegar as filiais do sistema.</summary>
		/// <param name="objConexao">Define a conexão do banco de dados</param>
		/// <param name="objSessao">Define o objeto da sessão</param>
		public static List<clsFilial> Pegar_Filiais(CALTARIX.ConexaoSqlClient objConexao, clsSessao objSessao = null)
		{
			List<clsFilial> lstResultado = new List<clsFilial>();
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFilial_Pegar_Filiais");
			// Each listed branch then runs its own Carregar, so N branches take N+1 procedure
			// calls plus the lookups done inside each load.
			objConexao.Carregar_Stored_Procedure(objSP);

			foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				// A null session is passed through to every branch created here.
				clsFilial objItem = new clsFilial(objSessao, objConexao);
				objItem.ID = dr["site_site"].ToString();
				objItem.Carregar();

				lstResultado.Add(objItem);
			}

			return lstResultado;
		}
	}
}
