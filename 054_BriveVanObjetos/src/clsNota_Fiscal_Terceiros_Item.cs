/*
 * Represents one line item of a third-party fiscal note and moves it between this object and the
 * database through stored procedures. Each related record (note, product, unit, movement type,
 * CFOP, the CST codes and the movement-type suffix) is held as a string key plus a cached object.
 * A property getter builds and loads that object on first read, reusing the shared connection when
 * it is open. Carregar picks a load procedure by ID or by Pkey and hands the first row to
 * _Carregar_Campos, which refills keys and values and clears every cached object. Salvar inserts
 * when Pkey is blank and updates otherwise, reading most related objects through those lazy
 * getters to obtain their keys.
 */
using System;
using EVRANO;
using System.Data;
using System.Xml.Serialization;
using EVRANOLib.Funcoes;
using System.Windows.Forms;
using System.Data.SqlClient;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System.Security.Cryptography.X509Certificates;

namespace BriveVan.Objetos
{
	public class clsNota_Fiscal_Terceiros_Item : ClasseBase
	{
		/// <summary>
		/// Each related record below is kept as a pair: a cached object, null until first read, and
		/// the string key that Salvar and _Carregar_Campos exchange with the database. Setting the
		/// object back to null while keeping the key makes the next getter read load it again.
		/// </summary>
		private clsUnidade_Medida myUnidade_Medida = null;
		/// <summary>
		/// Filled only by _Carregar_Campos or the Unidade_Medida setter; Salvar sends no unit
		/// parameter.
		/// </summary>
		private string myFiit_prod_unit = string.Empty;

		private clsProduto myProduto = null;
		private string myFiit_prod_fkey = string.Empty;

		private clsTipo_Movimento myTipoMovimento = null;
		private string myFiit_moty_fkey = String.Empty;

		private clsCFOP myCFOP = null;
		private string myFiit_clas_fkey = String.Empty;

		private clsCST_ICMS_Origem myCST_ICMS_Origem = null;
		private string myFiit_prod_trib_situ_a = string.Empty;

		private clsCST_ICMS myCST_ICMS = null;
		private string myFiit_prod_trib_situ = string.Empty;

		private clsCST_IPI myCST_IPI = null;
		private String myFiit_csti_fkey = String.Empty;

		private clsCST_PIS myCST_PIS = null;
		private String myFiit_cstp_fkey = String.Empty;

		private clsCST_COFINS myCST_COFINS = null;
		private String myFiit_cstc_fkey = String.Empty;

		private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
		private string myFiit_fiin_fkey = string.Empty;

		public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
		{
			get
			{
				// Loads at most once per key: a cached object skips the database, and an empty key
				// makes the getter return null.
				if (myNota_Fiscal_Terceiros == null && myFiit_fiin_fkey != string.Empty)
				{
					// When the shared connection is open, the loaded note uses it. Otherwise it
					// gets its own connection from the same connection string, and that connection
					// is closed again once Carregar returns.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
						myNota_Fiscal_Terceiros.Pkey = myFiit_fiin_fkey;
						myNota_Fiscal_Terceiros.Carregar();
					}
					else
					{
						myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
						myNota_Fiscal_Terceiros.Pkey = myFiit_fiin_fkey;
						myNota_Fiscal_Terceiros.Carregar();
						myNota_Fiscal_Terceiros.Conexao.Fechar();
					}
				}
				return myNota_Fiscal_Terceiros;
			}
			set
			{
				// The setter copies value.Pkey into the key field, so assigning null throws
				// NullReferenceException. Salvar later reads the key back through the getter.
				myNota_Fiscal_Terceiros = value;
				myFiit_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
			}
		}

		/// <summary>
		/// int.MinValue marks an item with no numeric ID. Carregar treats any negative ID as absent
		/// and falls back to Pkey.
		/// </summary>
		public int ID { get; set; } = int.MinValue;

		/// <summary>
		/// A blank value means the item is not stored yet: Salvar then inserts and fills Pkey from
		/// the procedure's return value.
		/// </summary>
		public string Pkey { get; set; } = string.Empty;

		public double Unitario { get; set; } = 0;

		public double Quantidade { get; set; } = 0;

		public string Codigo { get; set; } = string.Empty;

		public string Descricao { get; set; } = string.Empty;

		public string Fantasia { get; set; } = string.Empty;

		public int Sequencia { get; set; } = 0;

		/// <summary>
		/// True only when Kard_Pkey is positive.
		/// </summary>
		public bool Movimentou_Estoque
		{
			get { return Kard_Pkey > 0; }
		}

		public double Total_Produto
		{
			// Rounded to two decimals with Math.Round's default to-even mode; for example, 4 ×
			// 2.333 = 9.332 gives 9.33.
			get { return Math.Round(Quantidade * Unitario,2);  }
		}

		public clsUnidade_Medida Unidade_Medida
		{
			get
			{
				// Same load-once pattern as Nota_Fiscal_Terceiros, keyed by ID. IsNullOrEmpty
				// makes a null key skip the load as well.
				if (myUnidade_Medida == null && !string.IsNullOrEmpty(myFiit_prod_unit))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
						myUnidade_Medida.ID = myFiit_prod_unit;
						myUnidade_Medida.Carregar();
					}
					else
					{
						myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
						myUnidade_Medida.ID = myFiit_prod_unit;
						myUnidade_Medida.Carregar();
						myUnidade_Medida.Conexao.Fechar();
					}
				}
				return myUnidade_Medida;
			}
			set
			{
				myUnidade_Medida = value;
				// Assigning null throws here, because the key is read from value.ID.
				myFiit_prod_unit = myUnidade_Medida.ID;
			}
		}

		public clsProduto Produto
		{
			get
			{
				if (myProduto == null && myFiit_prod_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myProduto = new clsProduto(mySessao, myConexao);
						myProduto.ID = myFiit_prod_fkey;
						myProduto.Carregar();
					}
					else
					{
						myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
						myProduto.ID = myFiit_prod_fkey;
						myProduto.Carregar();
						myProduto.Conexao.Fechar();
					}
				}
				return myProduto;
			}
			set
			{
				// Unlike most setters, this one accepts null and then clears the key.
				myProduto = value;
				if (value != null)
					myFiit_prod_fkey = myProduto.ID;
				else
					myFiit_prod_fkey = string.Empty;
			}
		}

		public int Kard_Pkey { get; } = 0;

		public clsTipo_Movimento TipoMovimento
		{
			get
			{
				// Same load-once pattern, keyed by Pkey. The key is sent as @fiit_moty_fkey on
				// both insert and update.
				if (myTipoMovimento == null && myFiit_moty_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTipoMovimento = new clsTipo_Movimento(mySessao, myConexao);
						myTipoMovimento.Pkey = myFiit_moty_fkey;
						myTipoMovimento.Carregar();
					}
					else
					{
						myTipoMovimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
						myTipoMovimento.Pkey = myFiit_moty_fkey;
						myTipoMovimento.Carregar();
						myTipoMovimento.Conexao.Fechar();
					}
				}
				return myTipoMovimento;
			}
			set
			{
				myTipoMovimento = value;
				myFiit_moty_fkey = myTipoMovimento.Pkey;
			}
		}

		public clsCFOP CFOPP
		{
			get
			{
				// The key is stored in the column fiit_clas_fkey and is sent as a VarChar.
				if (myCFOP == null && myFiit_clas_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCFOP = new clsCFOP(mySessao, myConexao);
						myCFOP.ID = myFiit_clas_fkey;
						myCFOP.Carregar();
					}
					else
					{
						myCFOP = new clsCFOP(mySessao, myConexao.String_Conexao);
						myCFOP.ID = myFiit_clas_fkey;
						myCFOP.Carregar();
						myCFOP.Conexao.Fechar();
					}
				}
				return myCFOP;
			}
			set
			{
				myCFOP = value;
				myFiit_clas_fkey = myCFOP.ID;
			}
		}

		public clsCST_ICMS_Origem CST_ICMS_Origem
		{
			get
			{
				// The origin code lives in column fiit_prod_trib_situ_a, next to the ICMS
				// situation code in fiit_prod_trib_situ.
				if (myCST_ICMS_Origem == null && myFiit_prod_trib_situ_a != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
						myCST_ICMS_Origem.ID = myFiit_prod_trib_situ_a;
						myCST_ICMS_Origem.Carregar();
					}
					else
					{
						myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
						myCST_ICMS_Origem.ID = myFiit_prod_trib_situ_a;
						myCST_ICMS_Origem.Carregar();
						myCST_ICMS_Origem.Conexao.Fechar();
					}
				}
				return myCST_ICMS_Origem;
			}
			set
			{
				myCST_ICMS_Origem = value;
				myFiit_prod_trib_situ_a = myCST_ICMS_Origem.ID;
			}
		}

		public clsCST_ICMS CST_ICMS
		{
			get
			{
				if (myCST_ICMS == null && myFiit_prod_trib_situ != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
						myCST_ICMS.ID = myFiit_prod_trib_situ;
						myCST_ICMS.Carregar();
					}
					else
					{
						myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
						myCST_ICMS.ID = myFiit_prod_trib_situ;
						myCST_ICMS.Carregar();
						myCST_ICMS.Conexao.Fechar();
					}
				}
				return myCST_ICMS;
			}
			set
			{
				myCST_ICMS = value;
				myFiit_prod_trib_situ = myCST_ICMS.ID;
			}
		}

		public clsCST_IPI CST_IPI
		{
			get
			{
				// This key, and the PIS and COFINS keys below, are loaded without Trim, so any
				// padding stored in the column stays in the key.
				if (myCST_IPI == null && myFiit_csti_fkey != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCST_IPI = new clsCST_IPI(mySessao, myConexao);
						myCST_IPI.ID = myFiit_csti_fkey;
						myCST_IPI.Carregar();
					}
					else
					{
						myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
						myCST_IPI.ID = myFiit_csti_fkey;
						myCST_IPI.Carregar();
						myCST_IPI.Conexao.Fechar();
					}
				}
				return myCST_IPI;
			}
			set
			{
				myCST_IPI = value;
				myFiit_csti_fkey = myCST_IPI.ID;
			}
		}

		public clsCST_PIS CST_PIS
		{
			get
			{
				if (myCST_PIS == null && myFiit_cstp_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCST_PIS = new clsCST_PIS(mySessao, myConexao);
						myCST_PIS.ID = myFiit_cstp_fkey;
						myCST_PIS.Carregar();
					}
					else
					{
						myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
						myCST_PIS.ID = myFiit_cstp_fkey;
						myCST_PIS.Carregar();
						myCST_PIS.Conexao.Fechar();
					}
				}
				return myCST_PIS;
			}
			set
			{
				myCST_PIS = value;
				myFiit_cstp_fkey = myCST_PIS.ID;
			}
		}

		public clsCST_COFINS CST_COFINS
		{
			get
			{
				if (myCST_COFINS == null && myFiit_cstc_fkey != String.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
						myCST_COFINS.ID = myFiit_cstc_fkey;
						myCST_COFINS.Carregar();
					}
					else
					{
						myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
						myCST_COFINS.ID = myFiit_cstc_fkey;
						myCST_COFINS.Carregar();
						myCST_COFINS.Conexao.Fechar();
					}
				}
				return myCST_COFINS;
			}
			set
			{
				myCST_COFINS = value;
				myFiit_cstc_fkey = myCST_COFINS.ID;
			}
		}

		public double ICMS_BC { get; set; } = 0;
		public double ICMS_CREDITO_BC { get; set; } = 0;
		public double ICMS_Aliquota { get; set; } = 0;
		/// <summary>
		/// This is the share of the base that is kept. Salvar stores its complement: for example,
		/// 80 is saved as fiit_tax1_redu = 20, and _Carregar_Campos reads it back as 100 − 20 = 80.
		/// </summary>
		public double ICMS_BC_Percentual { get; set; } = 0;
		public double ICMS_CREDITO_Aliquota { get; set; } = 0;
		public double ICMS_Valor { get; set; } = 0;
		public double ICMS_CREDITO_Valor { get; set; } = 0;
		public double ICMS_BC_ST { get; set; } = 0;
		public double ICMS_Aliquota_ST { get; set; } = 0;
		public double ICMS_Valor_ST { get; set; } = 0;
		public double IPI_BC { get; set; } = 0;
		public double IPI_CREDITO_BC { get; set; } = 0;
		public double IPI_Aliquota { get; set; } = 0;
		public double IPI_CREDITO_Aliquota { get; set; } = 0;
		public double IPI_Valor { get; set; } = 0;
		public double IPI_CREDITO_Valor { get; set; } = 0;
		public double PIS_BC { get; set; } = 0;
		public double PIS_CREDITO_BC { get; set; } = 0;
		public double PIS_Aliquota { get; set; } = 0;
		public double PIS_CREDITO_Aliquota { get; set; } = 0;
		public double PIS_Valor { get; set; } = 0;
		public double PIS_CREDITO_Valor { get; set; } = 0;
		public double COFINS_BC { get; set; } = 0;
		public double COFINS_CREDITO_BC { get; set; } = 0;
		public double COFINS_Aliquota { get; set; } = 0;
		public double COFINS_CREDITO_Aliquota { get; set; } = 0;
		public double COFINS_Valor { get; set; } = 0;
		public double COFINS_CREDITO_Valor { get; set; } = 0;
		public double Desconto_Rateado { get; set; } = 0;
		public double Frete_Rateado { get; set; } = 0;
		public double Despesas_Acessorias_Rateado { get; set; } = 0;
		public double Seguro_Rateado { get; set; } = 0;
		public double Diferenca_ICMS_Percentual { get; set; } = 0;
		public double Custo_Unitario { get; set; } = 0;
		/// <summary>
		/// Set only by _Carregar_Campos from fiit_upda_cust; Salvar does not send it.
		/// </summary>
		public bool Custo_Atualizado_no_Cadastro { get; private set; } = false;
		public double Peso_Liquido_Unitario { get; set; } = 0;
		/// <summary>
		/// Guid.Empty means no FCI number. Salvar then writes DBNull, and _Carregar_Campos maps
		/// DBNull back to Guid.Empty.
		/// </summary>
		public Guid FCI { get; set; } = Guid.Empty;
		/// <summary>
		/// Holds a numeric ID as text. It is sent as an Int parameter and only on insert, and a
		/// blank value sends DBNull.
		/// </summary>
		public string Pre_DFe_NFe_Det_ID { get; set; } = string.Empty;

		/// <summary>
		/// The three constructors pass straight to ClasseBase: session only, session with a
		/// connection string, or session with an existing connection. The lazy getters reuse that
		/// connection while it is open.
		/// </summary>
		public clsNota_Fiscal_Terceiros_Item(clsSessao objSessao) : base(objSessao)
		{
		}

		public clsNota_Fiscal_Terceiros_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsNota_Fiscal_Terceiros_Item(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		public void Salvar()
		{
			EVRANO.Stored_Procedure objSP;
			// A blank Pkey selects the insert path. Only the insert sends note, product, quantity,
			// price and the Pre-DFe link, and it registers @chave (Char 38) as the return value.
			// The update path identifies the row by Pkey only, so an update never changes those
			// fields.
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Item_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 38);
				// Reading Nota_Fiscal_Terceiros and Produto here may load them from the database,
				// and both must resolve to an object before the insert.
				objSP.Adicionar_Parametro( "@fiit_fiin_fkey", SqlDbType.Char, Nota_Fiscal_Terceiros.Pkey);
				objSP.Adicionar_Parametro( "@fiit_prod_fkey", SqlDbType.Char, Produto.ID);
				objSP.Adicionar_Parametro( "@fiit_qty", SqlDbType.Decimal, Quantidade);
				objSP.Adicionar_Parametro( "@fiit_unit_pric", SqlDbType.Decimal, Unitario);
				if (!String.IsNullOrWhiteSpace(Pre_DFe_NFe_Det_ID))
					objSP.Adicionar_Parametro("@fiit_pdnfe_det_id", SqlDbType.Int, Pre_DFe_NFe_Det_ID);
                else
					objSP.Adicionar_Parametro("@fiit_pdnfe_det_id", SqlDbType.Int, DBNull.Value);
			}
			else
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Item_Atualizar");
				objSP.Adicionar_Parametro( "@fiit_pkey", SqlDbType.Char, Pkey);
			}
			// From here on, the parameters are common to insert and update. Each CFOP, CST and
			// movement getter read may trigger its lazy load. Parameter names follow the column
			// names, so ICMS_Aliquota goes to @fiit_tax1_rate and IPI_Aliquota to @fiit_tax2_rate.
			objSP.Adicionar_Parametro( "@fiit_clas_fkey", SqlDbType.VarChar,CFOPP.ID);

			objSP.Adicionar_Parametro( "@fiit_prod_trib_situ_a", SqlDbType.Char, CST_ICMS_Origem.ID);//origem
			objSP.Adicionar_Parametro( "@fiit_prod_trib_situ", SqlDbType.Char, CST_ICMS.ID);
			objSP.Adicionar_Parametro( "@fiit_tax1_rate", SqlDbType.Decimal, ICMS_Aliquota);
			objSP.Adicionar_Parametro( "@fiit_tax2_rate", SqlDbType.Decimal, IPI_Aliquota);
			// Sends the complement of ICMS_BC_Percentual, not the value itself; _Carregar_Campos
			// reverses this.
			objSP.Adicionar_Parametro( "@fiit_tax1_redu", SqlDbType.Decimal, 100 - ICMS_BC_Percentual);

			objSP.Adicionar_Parametro( "@fiit_fret_rate", SqlDbType.Decimal, Frete_Rateado);
			objSP.Adicionar_Parametro( "@fiit_fina_rate", SqlDbType.Decimal, Despesas_Acessorias_Rateado);
			objSP.Adicionar_Parametro( "@fiit_segu_rate", SqlDbType.Decimal, Seguro_Rateado);
			objSP.Adicionar_Parametro( "@fiit_desc_rate", SqlDbType.Decimal, Desconto_Rateado);

			objSP.Adicionar_Parametro( "@fiit_diferenca_icms", SqlDbType.Decimal, Diferenca_ICMS_Percentual);
			// ICMS_Valor_ST goes to @fiit_subst_trib_rate and ICMS_Aliquota_ST to @fiit_perc_iva.
			// _Carregar_Campos reads the same columns back into the same properties.
			objSP.Adicionar_Parametro( "@fiit_subst_trib_rate", SqlDbType.Money, ICMS_Valor_ST);
			objSP.Adicionar_Parametro( "@fiit_valor_base_icms_st", SqlDbType.Money, ICMS_BC_ST);
			objSP.Adicionar_Parametro( "@fiit_perc_iva", SqlDbType.Decimal, ICMS_Aliquota_ST);
			objSP.Adicionar_Parametro( "@fiit_unit_cust", SqlDbType.Money, Custo_Unitario);
			objSP.Adicionar_Parametro( "@fiit_peso_liquido_unitario", SqlDbType.Decimal, Peso_Liquido_Unitario);

			objSP.Adicionar_Parametro( "@fiit_icms_valor", SqlDbType.Money, ICMS_Valor);
			objSP.Adicionar_Parametro( "@fiit_icms_valor_base", SqlDbType.Money, ICMS_BC);

			objSP.Adicionar_Parametro( "@fiit_icms_credito_valor", SqlDbType.Money, ICMS_CREDITO_Valor);
			objSP.Adicionar_Parametro( "@fiit_icms_credito_valor_base", SqlDbType.Money, ICMS_CREDITO_BC); ;
			objSP.Adicionar_Parametro( "@fiit_ipi_valor", SqlDbType.Money, IPI_Valor);
			objSP.Adicionar_Parametro( "@fiit_ipi_valor_base", SqlDbType.Money, IPI_BC);
			objSP.Adicionar_Parametro( "@fiit_ipi_credito_valor", SqlDbType.Money, IPI_CREDITO_Valor);
			objSP.Adicionar_Parametro( "@fiit_ipi_credito_valor_base", SqlDbType.Money, IPI_CREDITO_BC);
			objSP.Adicionar_Parametro( "@fiit_csti_fkey", SqlDbType.VarChar,CST_IPI.ID);
			objSP.Adicionar_Parametro( "@fiit_cstp_fkey", SqlDbType.VarChar,CST_PIS.ID);
			objSP.Adicionar_Parametro( "@fiit_cstc_fkey", SqlDbType.VarChar,CST_COFINS.ID);
			objSP.Adicionar_Parametro( "@fiit_pis_aliquota", SqlDbType.Decimal, PIS_Aliquota);
			objSP.Adicionar_Parametro( "@fiit_cofins_aliquota", SqlDbType.Decimal, COFINS_Aliquota);
			objSP.Adicionar_Parametro( "@fiit_pis_credito_valor", SqlDbType.Money, PIS_CREDITO_Valor);
			objSP.Adicionar_Parametro( "@fiit_pis_credito_base_valor", SqlDbType.Money, PIS_CREDITO_BC);
			objSP.Adicionar_Parametro( "@fiit_cofins_credito_valor", SqlDbType.Money, COFINS_CREDITO_Valor);
			objSP.Adicionar_Parametro( "@fiit_cofins_credito_base_valor", SqlDbType.Money, COFINS_CREDITO_BC);
			objSP.Adicionar_Parametro( "@fiit_moty_fkey", SqlDbType.Char, TipoMovimento.Pkey);
			if (FCI != Guid.Empty)
				objSP.Adicionar_Parametro("@fiit_numero_fci", SqlDbType.UniqueIdentifier, FCI);
			else
				objSP.Adicionar_Parametro("@fiit_numero_fci", SqlDbType.UniqueIdentifier, DBNull.Value);
            // The suffix key is read from the field directly, not through the getter, so no lazy
            // load happens. A blank key sends DBNull.
            if (!string.IsNullOrWhiteSpace(myFiit_mttsf_id))
                objSP.Adicionar_Parametro("@fiit_mttsf_id", SqlDbType.VarChar, myFiit_mttsf_id);
            else
                objSP.Adicionar_Parametro("@fiit_mttsf_id", SqlDbType.VarChar, DBNull.Value);
			objSP.Adicionar_Parametro("@fiit_icms_credito_aliquota", SqlDbType.Decimal, ICMS_CREDITO_Aliquota);
			objSP.Adicionar_Parametro("@fiit_ipi_credito_aliquota", SqlDbType.Decimal, IPI_CREDITO_Aliquota);
			objSP.Adicionar_Parametro("@fiit_pis_credito_aliquota", SqlDbType.Decimal, PIS_CREDITO_Aliquota);
			objSP.Adicionar_Parametro("@fiit_cofins_credito_aliquota", SqlDbType.Decimal, COFINS_CREDITO_Aliquota);
			try
			{
				myConexao.Executar_Stored_Procedure(objSP);
			}
			catch (Exception expErro)
			{
				// Any failure is passed through Erros.Traduzir_Erro and rethrown. Pkey and
				// myCarregado stay as they were in that case.
				throw Erros.Traduzir_Erro(expErro);
			}
			// A still-blank Pkey means the insert just ran. The return value becomes Pkey, so a
			// second Salvar on the same object updates the row instead of inserting again.
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				Pkey = objSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}

		public bool Carregar()
		{
			// Needs either a Pkey or a non-negative ID. Otherwise a translated
			// CampoNaoPreenchido_Exception for "ID" is thrown.
			if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			EVRANO.Stored_Procedure objSP;

			// ID takes priority: a non-negative ID loads by number even when Pkey is set. Since
			// _Carregar_Campos fills ID, every reload after a successful load goes by ID.
			if (ID >= 0)
			{
				objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Item_Carregar_ID");
				objSP.Adicionar_Parametro( "@fiit_id", SqlDbType.Int, ID);
			}
			else
			{
				// The Pkey path uses a different procedure and passes Pkey as the @ID parameter.
				objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Item_Carregar_ID");
				objSP.Adicionar_Parametro( "@ID", SqlDbType.Char, Pkey);
			}
			try
			{
				myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.Enumerado_DataSet);
			}
			catch (Exception expErro)
			{
				throw Erros.Traduzir_Erro(expErro);
			}

			// Only the first row is used. With no rows, all fields and cached objects keep their
			// values and the method returns false.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return bRetorno;
		}
        /// <summary>
        /// Declared here, but used by Salvar and _Carregar_Campos like the other key fields.
        /// </summary>
        private string myFiit_mttsf_id = string.Empty;
        private clsTipo_Movimento_Sufixo myTipo_Movimento_Sufixo = null;
        public clsTipo_Movimento_Sufixo Tipo_Movimento_Sufixo
		{
			get
			{
				// Uses the IsNullOrWhiteSpace extension, so a whitespace-only key also skips the
				// load and the getter returns null.
				if (myTipo_Movimento_Sufixo == null && !myFiit_mttsf_id.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(mySessao, myConexao);
						myTipo_Movimento_Sufixo.ID = myFiit_mttsf_id;
						myTipo_Movimento_Sufixo.Carregar();
					}
					else
					{
						myTipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(mySessao, myConexao.String_Conexao);
						myTipo_Movimento_Sufixo.ID = myFiit_mttsf_id;
						myTipo_Movimento_Sufixo.Carregar();
						myTipo_Movimento_Sufixo.Conexao.Fechar();
					}
				}
				return myTipo_Movimento_Sufixo;
			}
			set
			{
				// Null is accepted and clears the key, so Salvar then sends DBNull for
				// @fiit_mttsf_id.
				myTipo_Movimento_Sufixo = value;
				if (value != null)
					myFiit_mttsf_id = myTipo_Movimento_Sufixo.ID;
				else
					myFiit_mttsf_id = string.Empty;
			}
		}
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiit_id"]);
			Pkey = dsQry.Tables[0].Rows[0]["fiit_pkey"].ToString();
			Codigo = dsQry.Tables[0].Rows[0]["fiit_prod_bar__code"].ToString().Trim();
			Descricao = dsQry.Tables[0].Rows[0]["fiit_prod_desc"].ToString().Trim();
			Fantasia = dsQry.Tables[0].Rows[0]["fiit_prod_alia"].ToString().Trim();

			// The unit, product, movement, CFOP and ICMS keys are trimmed; the IPI, PIS, COFINS,
			// note and suffix keys further down are not.
			myFiit_prod_unit = dsQry.Tables[0].Rows[0]["fiit_prod_unit"].ToString().Trim();
			// Every cached object is reset after its key is replaced, so the next getter read
			// loads the record named by this row.
			myUnidade_Medida = null;

			myFiit_prod_fkey = dsQry.Tables[0].Rows[0]["fiit_prod_fkey"].ToString().Trim();
			myProduto = null;

			Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_unit_pric"]);
			Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_qty"]);
			// The sequence number comes from the column "sequ".
			Sequencia = Convert.ToInt32(dsQry.Tables[0].Rows[0]["sequ"]);

			myFiit_moty_fkey = dsQry.Tables[0].Rows[0]["fiit_moty_fkey"].ToString().Trim();
			myTipoMovimento = null;

			myFiit_clas_fkey = dsQry.Tables[0].Rows[0]["fiit_clas_fkey"].ToString().Trim();
			myCFOP = null;

			myFiit_prod_trib_situ_a = dsQry.Tables[0].Rows[0]["fiit_prod_trib_situ_a"].ToString().Trim();
			myCST_ICMS_Origem = null;

			myFiit_prod_trib_situ = dsQry.Tables[0].Rows[0]["fiit_prod_trib_situ"].ToString().Trim();
			myCST_ICMS = null;

			ICMS_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_icms_valor_base"]);
			// Reverses the complement that Salvar writes: a stored 20 becomes 80.
			ICMS_BC_Percentual = 100 - Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_tax1_redu"]);
			ICMS_CREDITO_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_icms_credito_valor_base"]);
			ICMS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_tax1_rate"]);
			ICMS_CREDITO_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_icms_credito_aliquota"]);
			ICMS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_icms_valor"]);
			ICMS_CREDITO_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_icms_credito_valor"]);
			ICMS_BC_ST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_valor_base_icms_st"]);
			ICMS_Aliquota_ST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_perc_iva"]);
			ICMS_Valor_ST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_subst_trib_rate"]);

			myFiit_csti_fkey = dsQry.Tables[0].Rows[0]["fiit_csti_fkey"].ToString();
			myCST_IPI = null;
			IPI_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_ipi_valor_base"]);
			IPI_CREDITO_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_ipi_credito_valor_base"]);
			IPI_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_tax2_rate"]);
			IPI_CREDITO_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_ipi_credito_aliquota"]);
			IPI_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_ipi_valor"]);
			IPI_CREDITO_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_ipi_credito_valor"]);

			myFiit_cstp_fkey = dsQry.Tables[0].Rows[0]["fiit_cstp_fkey"].ToString();
			myCST_PIS = null;
			PIS_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_pis_credito_base_valor"]);
			PIS_CREDITO_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_pis_credito_base_valor"]);
			PIS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_pis_aliquota"]);
			PIS_CREDITO_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_pis_credito_aliquota"]);
			PIS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_pis_credito_valor"]);
			PIS_CREDITO_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_pis_credito_valor"]);

			myFiit_cstc_fkey = dsQry.Tables[0].Rows[0]["fiit_cstc_fkey"].ToString();
			myCST_COFINS = null;
			COFINS_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_base_valor"]);
			COFINS_CREDITO_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_base_valor"]);
			COFINS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_cofins_aliquota"]);
			COFINS_CREDITO_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_aliquota"]);
			COFINS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_valor"]);
			COFINS_CREDITO_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_valor"]);

			Desconto_Rateado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_desc_rate"]);
			Frete_Rateado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_fret_rate"]);
			Despesas_Acessorias_Rateado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_fina_rate"]);
			Seguro_Rateado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_segu_rate"]);
			Diferenca_ICMS_Percentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_diferenca_icms"]);
			Custo_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_unit_cust"]);

			// Only the value 1 counts as updated; any other number gives false.
			if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiit_upda_cust"]) == 1)
				Custo_Atualizado_no_Cadastro = true;
			else
				Custo_Atualizado_no_Cadastro = false;

			Peso_Liquido_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiit_peso_liquido_unitario"]);
			// DBNull becomes Guid.Empty. Any other value must be a Guid for the cast to succeed.
			FCI = dsQry.Tables[0].Rows[0]["fiit_numero_fci"] == DBNull.Value ? Guid.Empty : (Guid)dsQry.Tables[0].Rows[0]["fiit_numero_fci"];

			myNota_Fiscal_Terceiros = null;
			myFiit_fiin_fkey = dsQry.Tables[0].Rows[0]["fiit_fiin_fkey"].ToString();

			// DBNull becomes an empty string here, which Salvar's insert path would turn back into
			// DBNull.
			Pre_DFe_NFe_Det_ID = dsQry.Tables[0].Rows[0]["fiit_pdnfe_det_id"].ToString();

			// The suffix key is replaced and its cached object cleared, like the other keys above.
			myFiit_mttsf_id = dsQry.Tables[0].Rows[0]["fiit_mttsf_id"].ToString();
			myTipo_Movimento_Sufixo = null;
		}
	}

}
