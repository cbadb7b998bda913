/*
 * Maps one product record to and from the database, always through stored procedures run on the
 * shared connection myConexao. The Carregar methods look up a row by key, code, short code or GTIN
 * and copy it into the object through _Carregar_Campos; two lighter loaders fill only a few
 * fields. Each related record is kept as a key field, which is what gets saved, plus a cached
 * object that its property getter loads on first read and that every full load clears. Salvar
 * inserts or updates the main row and then writes the 16 extension slots, both in one transaction.
 * Most other methods require Pkey and read or update a single value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Drawing;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos.SPED;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Product entity on top of ClasseBaseV2; myConexao, mySessao, myUsuario and myCarregado, used
	/// throughout, come from that base. Scalar columns live in auto-properties. Each related record
	/// is held twice: a private key field (a string, or an int for group and tool) that Salvar
	/// writes, and a private cached object that the matching property fills from that key on
	/// demand.
	/// </summary>
	[CALTARIX_TabelaMetadado("Product", "prod_pkey", true)]
	public class clsProduto : ClasseBaseV2<clsProduto>
	{
		/// <summary>
		/// Number of extension slots, each with a text, a date and a numeric value. Salvar and
		/// _Carregar_Campos loop from 1 to this value and build two-digit column names, so the
		/// slots run from "prext_varchar_01" to "prext_varchar_16". The same constant is also
		/// passed as the size of the returned key parameter in Salvar and Duplicar.
		/// </summary>
		const int cntMaxExtensaoCadastral = 16;

		/// <summary>
		/// Backs the read-only Atualizacao_Atributo_Bloqueado. Only _Carregar_Campos sets it, from
		/// prod_atualizacao_atributo_bloqueado. Inserir_Atributos writes a new flag to the database
		/// but leaves this field alone, so the new value only shows here after the product is
		/// loaded again.
		/// </summary>
		private bool myAtualizacao_Atributo_Bloqueado;
		/// <summary>
		/// Cached related objects. Each starts null, is built and loaded by its property getter
		/// from the matching key field the first time it is read, and is reset to null by
		/// _Carregar_Campos whenever that key is replaced. This way the next read loads the record
		/// that belongs to the new key instead of returning the one cached earlier.
		/// </summary>
		private clsUnidade_Medida myDimensoes_Unidade_Medida;
		private clsMoeda myMoeda_Origem;
		private clsTipo_Giro_Estoque myTipo_Giro_Estoque;
		private BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI mySPED_Codigo_Enquadramento_IPI;
		private clsSessao myAtualizacao_Atributo_Sessao;
		private clsLista_Servicos myLista_Servico;
		private clsTipo_Produto myTipo_Produto;
		private clsLinha_Produto myLinha_Produto;
		private clsFabricante myFabricante;
		private clsCSOSN myCSOSN;
		private clsCST_COFINS myCST_COFINS;
		private clsCST_PIS myCST_PIS;
		private clsCST_IPI myCST_IPI;
		private clsCST_ICMS myCST_ICMS;
		private clsCodigo_ANP myCodigo_ANP;
		private BriveVan.Objetos.SPED.clsSPED_Tipo_Item mySPED_Tipo_Item;
		private clsFamilia_Nivel_3 myFamilia_Nivel_3;
		private clsUnidade_Medida myUnidade_Medida;
		private clsProduto_Ficha_Tecnica myFicha_Tecnica;
		private clsCST_ICMS_Origem myCST_Origem;
		private clsGrupo_Produto myGrupo_Produto;
		private BriveVan.Objetos.SPED.clsSPED_NFe_CST_IBS_CBS myCST_IBS_CBS;
		private BriveVan.Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS myIBS_CBS_cClassTrib;
		private clsFerramenta myFerramenta;
		
		/// <summary>
		/// An empty key means the product has not been saved yet. Salvar inserts when it is blank
		/// and updates otherwise. Nearly every other method throws a translated
		/// CampoNaoPreenchido_Exception when it is blank. Existe_Codigo and the loaders overwrite
		/// it with the key found in the database.
		/// </summary>
		[CALTARIX_CampometaDado("prod_pkey")]
		public string Pkey { get; set; } = string.Empty;
		/// <summary>
		/// int.MinValue means "no short code". _Carregar_Campos and Carregar_Para_Persistencia set
		/// it back to that value when the column is empty or DBNull, and
		/// Carregar_Por_Codigo_Resumido rejects any value up to zero, including this default.
		/// </summary>
		[CALTARIX_CampometaDado("prod_codigo_resumido")]
		public int Codigo_Resumido { get; set; } = int.MinValue;
		/// <summary>
		/// Filled from prod_cest by _Carregar_Campos but not sent by Salvar. Pesquisar_Codigo_CEST
		/// returns it ahead of any code found through the NCM.
		/// </summary>
		public string Codigo_CEST { get; set; } = string.Empty;
		[CALTARIX_CampometaDado("prod_desc_tecn")]
		public string Descricao_Tecnica_PT { get; set; } = string.Empty;
		[CALTARIX_CampometaDado("prod_desc_tecn_en")]
		public string Descricao_Tecnica_EN { get; set; } = string.Empty;
		[CALTARIX_CampometaDado("prod_desc_tecn_es")]
		public string Descricao_Tecnica_ES { get; set; } = string.Empty;
		public string Apelido { get; set; } = string.Empty;
		public string Codigo_Conta_Contabil_Analitica_Creditada_Debitada { get; set; } = string.Empty;
		public string Codigo_GTIN { get; set; } = string.Empty;
		/// <summary>
		/// _Carregar_Campos passes the stored prod_fisc_clas through Texto.Pegar_Numeros before
		/// keeping it. Atualizar_NCM stores its argument as given, so the two paths can leave
		/// different text for the same column.
		/// </summary>
		[CALTARIX_CampometaDado("prod_fisc_clas")]
		public string NCM { get; set; } = string.Empty;
		[CALTARIX_CampometaDado("prod_desc")]
		public string Descricao { get; set; } = string.Empty;

		public string Descricao_SAT_ECF { get; set; } = string.Empty;

		[CALTARIX_CampometaDado("prod_bar__code")]
		public string Codigo { get; set; } = string.Empty;
		public decimal Percentual_Gas_Natural { get; set; }

		public bool Loja_Virtual_Enviar { get; set; }
		public DateTime Loja_Virtual_Data_Envio { get; set; } = DateTime.MinValue;
		public string Loja_Virtual_Situacao { get; set; } = string.Empty;

		[CALTARIX_CampometaDado("prod_localizacao")]
		public string Localizacao { get; set; } = string.Empty;
		public string Servico_Cod_Atividade { get; set; } = string.Empty;
		public string Codigo_Fabricante { get; set; } = string.Empty;
		/// <summary>
		/// Saved only on insert, as prod_type "2" when true and "4" when false. Every loader sets
		/// it to true only when the trimmed prod_type equals "2", so any other stored type reads
		/// back as inactive.
		/// </summary>
		public bool Ativo { get; set; } = true;
		public string Dimensoes { get; set; } = string.Empty;
		public string Acabamento { get; set; } = string.Empty;
		public string Designer { get; set; } = string.Empty;
		public string Aliquota_ECF { get; set; } = string.Empty;
		public string Diferenciador_Fiscal { get; set; } = string.Empty;
		public string Observacoes_Gerais { get; set; } = string.Empty;
		public string Observacoes_OP { get; set; } = string.Empty;
		public string Observacoes_Alerta { get; set; } = string.Empty;

		/// <summary>
		/// The only price with a public setter. Its load maps DBNull to zero, while Preco_02 to
		/// Preco_10 are converted directly and expect non-null columns. Salvar sends none of the
		/// ten prices.
		/// </summary>
		[CALTARIX_CampometaDado("prod_sell_price")]
		public decimal Preco_01 { get; set; }
		/// <summary>
		/// Prices 2 to 10 change only when a row is loaded. Atualizar_Preco writes a new price to
		/// the database without touching these properties, so reload to see it.
		/// </summary>
		[CALTARIX_CampometaDado("prod_sell_pric2")]
		public decimal Preco_02 { get; private set; }
		[CALTARIX_CampometaDado("prod_sell_pric3")]
		public decimal Preco_03 { get; private set; }
		[CALTARIX_CampometaDado("prod_sell_pric4")]
		public decimal Preco_04 { get; private set; }
		[CALTARIX_CampometaDado("prod_sell_pric5")]
		public decimal Preco_05 { get; private set; }
		[CALTARIX_CampometaDado("prod_sell_pric6")]
		public decimal Preco_06 { get; private set; }
		[CALTARIX_CampometaDado("prod_sell_pric7")]
		public decimal Preco_07 { get; private set; }
		[CALTARIX_CampometaDado("prod_sell_pric8")]
		public decimal Preco_08 { get; private set; }
		[CALTARIX_CampometaDado("prod_sell_pric9")]
		public decimal Preco_09 { get; private set; }
		[CALTARIX_CampometaDado("prod_sell_pric10")]
		public decimal Preco_10 { get; private set; }

		public decimal Mark_Up_Lista_01 { get; set; }
		public decimal Mark_Up_Lista_02 { get; set; }
		public decimal Mark_Up_Lista_03 { get; set; }
		public decimal Mark_Up_Lista_04 { get; set; }
		public decimal Mark_Up_Lista_05 { get; set; }
		public decimal Mark_Up_Lista_06 { get; set; }
		public decimal Mark_Up_Lista_07 { get; set; }
		public decimal Mark_Up_Lista_08 { get; set; }
		public decimal Mark_Up_Lista_09 { get; set; }
		public decimal Mark_Up_Lista_10 { get; set; }
		public bool Loja_Virtual_Imagem { get; set; }
		public decimal Cubagem_Altura { get; set; }
		public decimal Cubagem_Largura { get; set; }
		public decimal Cubagem_Comprimento { get; set; }
		public int Validade_Padrao { get; set; }
		public decimal Dimensoes_Altura { get; set; }
		public decimal Dimensoes_Largura { get; set; }
		public decimal Dimensoes_Comprimento { get; set; }
		
		private string myProd_dimensoes_un = string.Empty;
		/// <summary>
		/// Lazy related object. A read returns the cached object when there is one. Otherwise, if
		/// the key is not blank, it builds a clsUnidade_Medida, sets its ID from the key, calls
		/// Carregar and caches it. With a blank key it returns null and caches nothing, so every
		/// read repeats the check. A later change to the key alone does not refresh an object
		/// already cached; only the setter or _Carregar_Campos clears it.
		/// </summary>
		public clsUnidade_Medida Dimensoes_Unidade_Medida
		{
			get
			{
				if(myDimensoes_Unidade_Medida == null)
				{
					if(myProd_dimensoes_un.IsNullOrWhiteSpace() == false)
					{
						// When the shared connection is open, the related object is built on it
						// and the connection stays open. Otherwise the object gets its own
						// connection from String_Conexao and closes it right after Carregar, so a
						// read never leaves an extra connection open. Every lazy getter below
						// follows this same split.
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myDimensoes_Unidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
							myDimensoes_Unidade_Medida.ID = myProd_dimensoes_un;
							myDimensoes_Unidade_Medida.Carregar();
						}
						else
						{
							myDimensoes_Unidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
							myDimensoes_Unidade_Medida.ID = myProd_dimensoes_un;
							myDimensoes_Unidade_Medida.Carregar();
							myDimensoes_Unidade_Medida.Conexao.Fechar();
						}
					}
				}
				return myDimensoes_Unidade_Medida;
			}
			// Assigning an object also copies its ID into the key field; assigning null clears the
			// key. Salvar writes only the key, so the object matters for saving only through the
			// ID it carries at assignment time.
			set
			{
				myDimensoes_Unidade_Medida = value;
				if(value != null)
				{
					myProd_dimensoes_un = myDimensoes_Unidade_Medida.ID;
				}
				else
				{
					myProd_dimensoes_un = string.Empty;
				}
			}
		}
		
		public decimal Peso_Liquido { get; set; }
		public decimal Peso_Bruto { get; set; }
		public bool Classificacao_Consumo_Proprio { get; set; }
		public bool Classificacao_Produto_Acabado { get; set; }
		public bool Classificacao_Materia_Prima { get; set; }
		public bool Classificacao_Importado { get; set; }
		public bool Comprado { get; set; }
		public bool Fabricado { get; set; }
		[CALTARIX_CampometaDado("prod_min__qty")]
		public decimal Estoque_Minimo { get; set; }
		[CALTARIX_CampometaDado("prod_max__qty")]
		public decimal Estoque_Maximo { get; set; }
		public decimal Lei_Transparencia_Aliquota { get; set; }
		public decimal ISSQN_Aliquota { get; set; }
		public decimal Preco_Tabela { get; set; }
		public decimal Custo_Moeda_Estrangeira { get; set; }
		public decimal Percentual_Nacionalizacao { get; set; }
		public decimal Estoque_Seguranca { get; set; }
		public decimal Lead_Time_Reposicao { get; set; }
		public decimal Demanda_Media_Mensal { get; set; }
		public decimal Demanda_Media_Mensal_Meses_Calculado { get; set; }
		public DateTime Demanda_Media_Mensal_Data_Calculo_Automatico { get; set; } = DateTime.MinValue;
		[CALTARIX_CampometaDado("prod_buy__pric")]
		public decimal Custo_Reposicao { get; private set; }
		[CALTARIX_CampometaDado("prod_service")]
		public bool Eh_Servico { get; set; }
		public decimal COFINS_Aliquota { get; set; }
		public decimal PIS_Aliquota { get; set; }
		public decimal IPI_Aliquota { get; set; }
		public decimal IVA { get; set; }
		public decimal ICMS_Base_Calculo { get; set; }
		public decimal ICMS_Aliquota { get; set; }
		public bool Atualizacao_Atributo_Bloqueado { get { return myAtualizacao_Atributo_Bloqueado; } }
		public DateTime Data_Atualizacao_Atributo { get; private set; }
		private string myProd_mone_fkey = string.Empty;
		
		/// <summary>
		/// Same lazy pattern, for the currency keyed by myProd_mone_fkey and matched through Pkey
		/// rather than ID. Salvar sends a blank key as DBNull.
		/// </summary>
		public clsMoeda Moeda_Origem
		{
			get
			{
				if(myMoeda_Origem == null)
				{
					if(myProd_mone_fkey.IsNullOrWhiteSpace() == false)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myMoeda_Origem = new clsMoeda(mySessao, myConexao);
							myMoeda_Origem.Pkey = myProd_mone_fkey;
							myMoeda_Origem.Carregar();
						}
						else
						{
							myMoeda_Origem = new clsMoeda(mySessao, myConexao.String_Conexao);
							myMoeda_Origem.Pkey = myProd_mone_fkey;
							myMoeda_Origem.Carregar();
							myMoeda_Origem.Conexao.Fechar();
						}
					}
				}
				return myMoeda_Origem;
			}
			set
			{
				myMoeda_Origem = value;
				if(value != null)
				{
					myProd_mone_fkey = myMoeda_Origem.Pkey;
				}
				else
				{
					myProd_mone_fkey = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// String key of the stock-turnover type. Salvar sends it in an Int parameter and sends
		/// DBNull when it is blank. _Carregar_Campos fills it with ToString of the column, so
		/// DBNull becomes empty.
		/// </summary>
		private string myProd_tpgir_id = string.Empty;
		
		public clsTipo_Giro_Estoque Tipo_Giro_Estoque
		{
			get
			{
				if(myTipo_Giro_Estoque == null)
				{
					if(myProd_tpgir_id.IsNullOrWhiteSpace() == false)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myTipo_Giro_Estoque = new clsTipo_Giro_Estoque(mySessao, myConexao);
							myTipo_Giro_Estoque.ID = myProd_tpgir_id;
							myTipo_Giro_Estoque.Carregar();
						}
						else
						{
							myTipo_Giro_Estoque = new clsTipo_Giro_Estoque(mySessao, myConexao.String_Conexao);
							myTipo_Giro_Estoque.ID = myProd_tpgir_id;
							myTipo_Giro_Estoque.Carregar();
							myTipo_Giro_Estoque.Conexao.Fechar();
						}
					}
				}
				return myTipo_Giro_Estoque;
			}
			set
			{
				myTipo_Giro_Estoque = value;
				if(value != null)
				{
					myProd_tpgir_id = myTipo_Giro_Estoque.ID;
				}
				else
				{
					myProd_tpgir_id = string.Empty;
				}
			}
		}
		
		private string myProd_spcei_id = string.Empty;
		
		/// <summary>
		/// Same lazy pattern. Here only an exactly empty key skips the load, while Salvar treats
		/// any blank key, including one made of spaces, as DBNull.
		/// </summary>
		public BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI SPED_Codigo_Enquadramento_IPI
		{
			get
			{
				if(mySPED_Codigo_Enquadramento_IPI == null)
				{
					if(myProd_spcei_id != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							mySPED_Codigo_Enquadramento_IPI = new BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao);
							mySPED_Codigo_Enquadramento_IPI.ID = myProd_spcei_id;
							mySPED_Codigo_Enquadramento_IPI.Carregar();
						}
						else
						{
							mySPED_Codigo_Enquadramento_IPI = new BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao.String_Conexao);
							mySPED_Codigo_Enquadramento_IPI.ID = myProd_spcei_id;
							mySPED_Codigo_Enquadramento_IPI.Carregar();
							mySPED_Codigo_Enquadramento_IPI.Conexao.Fechar();
						}
					}
				}
				return mySPED_Codigo_Enquadramento_IPI;
			}
			set
			{
				mySPED_Codigo_Enquadramento_IPI = value;
				if(value != null)
				{
					myProd_spcei_id = mySPED_Codigo_Enquadramento_IPI.ID;
				}
				else
				{
					myProd_spcei_id = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Key of the session that last updated the product's attributes. It is set only by
		/// _Carregar_Campos; Inserir_Atributos writes the current session ID to the database but
		/// not to this field.
		/// </summary>
		private string myProd_atualizacao_atributo_sessa_id = string.Empty;
		
		/// <summary>
		/// Read-only lazy object. Unlike the others, it builds clsSessao from myUsuario instead of
		/// mySessao, and it has no setter, so it changes only through a reload.
		/// </summary>
		public clsSessao Atualizacao_Atributo_Sessao
		{
			get
			{
				if(myAtualizacao_Atributo_Sessao == null)
				{
					if(myProd_atualizacao_atributo_sessa_id != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myAtualizacao_Atributo_Sessao = new clsSessao(myUsuario, myConexao);
							myAtualizacao_Atributo_Sessao.ID = myProd_atualizacao_atributo_sessa_id;
							myAtualizacao_Atributo_Sessao.Carregar();
						}
						else
						{
							myAtualizacao_Atributo_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
							myAtualizacao_Atributo_Sessao.ID = myProd_atualizacao_atributo_sessa_id;
							myAtualizacao_Atributo_Sessao.Carregar();
							myAtualizacao_Atributo_Sessao.Conexao.Fechar();
						}
					}
				}
				return myAtualizacao_Atributo_Sessao;
			}
		}
		
		/// <summary>
		/// Filled from prod_lisv_Fkey on load. Salvar sends no service-list parameter, so a change
		/// made through the Lista_Servico setter is not saved by Salvar.
		/// </summary>
		private string myProd_Lisv_Fkey = string.Empty;
		
		public clsLista_Servicos Lista_Servico
		{
			get
			{
				if(myLista_Servico == null)
				{
					if(myProd_Lisv_Fkey != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myLista_Servico = new clsLista_Servicos(mySessao, myConexao);
							myLista_Servico.ID = myProd_Lisv_Fkey;
							myLista_Servico.Carregar();
						}
						else
						{
							myLista_Servico = new clsLista_Servicos(mySessao, myConexao.String_Conexao);
							myLista_Servico.ID = myProd_Lisv_Fkey;
							myLista_Servico.Carregar();
							myLista_Servico.Conexao.Fechar();
						}
					}
				}
				return myLista_Servico;
			}
			set
			{
				myLista_Servico = value;
				if(value != null)
				{
					myProd_Lisv_Fkey = myLista_Servico.ID;
				}
				else
				{
					myProd_Lisv_Fkey = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Salvar reads the Tipo_Produto property rather than this key. When only the key is set,
		/// saving first loads the product type through the lazy getter and then sends that object's
		/// ID. When the key is blank the property is null and DBNull is sent.
		/// </summary>
		private string myProd_Tipr_Fkey = string.Empty;
		
		public clsTipo_Produto Tipo_Produto
		{
			get
			{
				if(myTipo_Produto == null)
				{
					if(myProd_Tipr_Fkey != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myTipo_Produto = new clsTipo_Produto(mySessao, myConexao);
							myTipo_Produto.ID = myProd_Tipr_Fkey;
							myTipo_Produto.Carregar();
						}
						else
						{
							myTipo_Produto = new clsTipo_Produto(mySessao, myConexao.String_Conexao);
							myTipo_Produto.ID = myProd_Tipr_Fkey;
							myTipo_Produto.Carregar();
							myTipo_Produto.Conexao.Fechar();
						}
					}
				}
				return myTipo_Produto;
			}
			set
			{
				myTipo_Produto = value;
				if(value != null)
				{
					myProd_Tipr_Fkey = myTipo_Produto.ID;
				}
				else
				{
					myProd_Tipr_Fkey = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// String key of the product line. Salvar sends it in an Int parameter, or DBNull when
		/// blank. Atualizar_Linha_Produto writes a new line straight to the database without
		/// updating this key or the cached object.
		/// </summary>
		private string mylnprd_id = string.Empty;
		
		public clsLinha_Produto Linha_Produto
		{
			get
			{
				if(myLinha_Produto == null)
				{
					if(mylnprd_id.IsNullOrWhiteSpace() == false)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myLinha_Produto = new clsLinha_Produto(mySessao, myConexao);
							myLinha_Produto.ID = mylnprd_id;
							myLinha_Produto.Carregar();
						}
						else
						{
							myLinha_Produto = new clsLinha_Produto(mySessao, myConexao.String_Conexao);
							myLinha_Produto.ID = mylnprd_id;
							myLinha_Produto.Carregar();
							myLinha_Produto.Conexao.Fechar();
						}
					}
				}
				return myLinha_Produto;
			}
			set
			{
				myLinha_Produto = value;
				if(value != null)
				{
					mylnprd_id = myLinha_Produto.ID;
				}
				else
				{
					mylnprd_id = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Salvar sends this key as it is, so a product with no manufacturer is saved with an empty
		/// string rather than DBNull.
		/// </summary>
		private string myProd_Fact_Fkey = string.Empty;
		
		public clsFabricante Fabricante
		{
			get
			{
				if(myFabricante == null)
				{
					if(myProd_Fact_Fkey != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myFabricante = new clsFabricante(mySessao, myConexao);
							myFabricante.ID = myProd_Fact_Fkey;
							myFabricante.Carregar();
						}
						else
						{
							myFabricante = new clsFabricante(mySessao, myConexao.String_Conexao);
							myFabricante.ID = myProd_Fact_Fkey;
							myFabricante.Carregar();
							myFabricante.Conexao.Fechar();
						}
					}
				}
				return myFabricante;
			}
			set
			{
				myFabricante = value;
				if(value != null)
				{
					myProd_Fact_Fkey = myFabricante.ID;
				}
				else
				{
					myProd_Fact_Fkey = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Salvar sends a blank CSOSN key as DBNull.
		/// </summary>
		private string myProd_cson_fkey = string.Empty;
		
		public clsCSOSN CSOSN
		{
			get
			{
				if(myCSOSN == null)
				{
					if(myProd_cson_fkey != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myCSOSN = new clsCSOSN(mySessao, myConexao);
							myCSOSN.ID = myProd_cson_fkey;
							myCSOSN.Carregar();
						}
						else
						{
							myCSOSN = new clsCSOSN(mySessao, myConexao.String_Conexao);
							myCSOSN.ID = myProd_cson_fkey;
							myCSOSN.Carregar();
							myCSOSN.Conexao.Fechar();
						}
					}
				}
				return myCSOSN;
			}
			set
			{
				myCSOSN = value;
				if(value != null)
				{
					myProd_cson_fkey = myCSOSN.ID;
				}
				else
				{
					myProd_cson_fkey = string.Empty;							
				}
			}
		}
		
		/// <summary>
		/// The COFINS key and the PIS key below are sent by Salvar as they are, so an empty key is
		/// saved as an empty string.
		/// </summary>
		private string myProd_cstc_fkey = string.Empty;
		
		public clsCST_COFINS CST_COFINS
		{
			get
			{
				if(myCST_COFINS == null)
				{
					if(myProd_cstc_fkey != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
							myCST_COFINS.ID = myProd_cstc_fkey;
							myCST_COFINS.Carregar();
						}
						else
						{
							myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
							myCST_COFINS.ID = myProd_cstc_fkey;
							myCST_COFINS.Carregar();
							myCST_COFINS.Conexao.Fechar();
						}
					}
				}
				return myCST_COFINS;
			}
			set
			{
				myCST_COFINS = value;
				if(value != null)
				{
					myProd_cstc_fkey = myCST_COFINS.ID;
				}
				else
				{
					myProd_cstc_fkey = string.Empty;							
				}
			}
		}
		
		private string myProd_cstp_fkey = string.Empty;
		
		public clsCST_PIS CST_PIS
		{
			get
			{
				if(myCST_PIS == null)
				{
					if(myProd_cstp_fkey != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myCST_PIS = new clsCST_PIS(mySessao, myConexao);
							myCST_PIS.ID = myProd_cstp_fkey;
							myCST_PIS.Carregar();
						}
						else
						{
							myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
							myCST_PIS.ID = myProd_cstp_fkey;
							myCST_PIS.Carregar();
							myCST_PIS.Conexao.Fechar();
						}
					}
				}
				return myCST_PIS;
			}
			set
			{
				myCST_PIS = value;
				if(value != null)
				{
					myProd_cstp_fkey = myCST_PIS.ID;
				}
				else
				{
					myProd_cstp_fkey = string.Empty;							
				}
			}
		}
		
		/// <summary>
		/// Salvar sends a blank IPI key as DBNull.
		/// </summary>
		private string myProd_csti_fkey = string.Empty;
		
		public clsCST_IPI CST_IPI
		{
			get
			{
				if(myCST_IPI == null)
				{
					if(myProd_csti_fkey != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myCST_IPI = new clsCST_IPI(mySessao, myConexao);
							myCST_IPI.ID = myProd_csti_fkey;
							myCST_IPI.Carregar();
						}
						else
						{
							myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
							myCST_IPI.ID = myProd_csti_fkey;
							myCST_IPI.Carregar();
							myCST_IPI.Conexao.Fechar();
						}
					}
				}
				return myCST_IPI;
			}
			set
			{
				myCST_IPI = value;
				if(value != null)
				{
					myProd_csti_fkey = myCST_IPI.ID;
				}
				else
				{
					myProd_csti_fkey = string.Empty;							
				}
			}
		}
		
		private string myProd_trib_situ = string.Empty;
		
		public clsCST_ICMS CST_ICMS
		{
			get
			{
				if(myCST_ICMS == null)
				{
					if(myProd_trib_situ != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
							myCST_ICMS.ID = myProd_trib_situ;
							myCST_ICMS.Carregar();
						}
						else
						{
							myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
							myCST_ICMS.ID = myProd_trib_situ;
							myCST_ICMS.Carregar();
							myCST_ICMS.Conexao.Fechar();
						}
					}
				}
				return myCST_ICMS;
			}
			set
			{
				myCST_ICMS = value;
				if(value != null)
				{
					myProd_trib_situ = myCST_ICMS.ID;
				}
				else
				{
					myProd_trib_situ = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Salvar sends a blank ANP key as DBNull.
		/// </summary>
		private string myProd_anp = string.Empty;
		
		public clsCodigo_ANP Codigo_ANP
		{
			get
			{
				if(myCodigo_ANP == null)
				{
					if(myProd_anp != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myCodigo_ANP = new clsCodigo_ANP(mySessao, myConexao);
							myCodigo_ANP.ID = myProd_anp;
							myCodigo_ANP.Carregar();
						}
						else
						{
							myCodigo_ANP = new clsCodigo_ANP(mySessao, myConexao.String_Conexao);
							myCodigo_ANP.ID = myProd_anp;
							myCodigo_ANP.Carregar();
							myCodigo_ANP.Conexao.Fechar();
						}
					}
				}
				return myCodigo_ANP;
			}
			set
			{
				myCodigo_ANP = value;
				if(value != null)
				{
					myProd_anp = myCodigo_ANP.ID;
				}
				else
				{
					myProd_anp = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// This getter checks with string.IsNullOrWhiteSpace, so a key of only spaces does not
		/// trigger a load. Salvar sends the key as it is.
		/// </summary>
		private string myProd_spti_fkey = string.Empty;
		
		public BriveVan.Objetos.SPED.clsSPED_Tipo_Item SPED_Tipo_Item
		{
			get
			{
				if(mySPED_Tipo_Item == null)
				{
					if(!string.IsNullOrWhiteSpace(myProd_spti_fkey))
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							mySPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item(mySessao, myConexao);
							mySPED_Tipo_Item.ID = myProd_spti_fkey;
							mySPED_Tipo_Item.Carregar();
						}
						else
						{
							mySPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item(mySessao, myConexao.String_Conexao);
							mySPED_Tipo_Item.ID = myProd_spti_fkey;
							mySPED_Tipo_Item.Carregar();
							mySPED_Tipo_Item.Conexao.Fechar();
						}
					}
				}
				return mySPED_Tipo_Item;
			}
			set
			{
				mySPED_Tipo_Item = value;
				if(value != null)
				{
					myProd_spti_fkey = mySPED_Tipo_Item.ID;
				}
				else
				{
					myProd_spti_fkey = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// This key also decides Eh_Produto_Descartavel. _Carregar_Campos trims it, while
		/// Carregar_Para_Persistencia and Carregar_Para_Movimentacao_Estoque store it untrimmed.
		/// </summary>
		private string myProd_Fal3_Fkey = string.Empty;
		
		public clsFamilia_Nivel_3 Familia_Nivel_3
		{
			get
			{
				if(myFamilia_Nivel_3 == null)
				{    
					if(myProd_Fal3_Fkey != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myFamilia_Nivel_3 = new clsFamilia_Nivel_3(mySessao, myConexao);
							myFamilia_Nivel_3.ID = myProd_Fal3_Fkey;
							myFamilia_Nivel_3.Carregar();
						}
						else
						{
							myFamilia_Nivel_3 = new clsFamilia_Nivel_3(mySessao, myConexao.String_Conexao);
							myFamilia_Nivel_3.ID = myProd_Fal3_Fkey;
							myFamilia_Nivel_3.Carregar();
							myFamilia_Nivel_3.Conexao.Fechar();
						}
					}
				}
				return myFamilia_Nivel_3;
			}
			set
			{
				myFamilia_Nivel_3 = value;
				if(value != null)
				{
					myProd_Fal3_Fkey = myFamilia_Nivel_3.ID;
				}
				else
				{
					myProd_Fal3_Fkey = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Unit key. Unidade_Medida_ID returns it without loading anything, so callers that only
		/// need the code avoid a database round trip. Both properties carry the same prod_unit
		/// metadata attribute.
		/// </summary>
		private string myProd_Unit = string.Empty;

		[CALTARIX_CampometaDado("prod_unit")]
		public string Unidade_Medida_ID { get { return myProd_Unit; } }

		[CALTARIX_CampometaDado("prod_unit")]
		public clsUnidade_Medida Unidade_Medida
		{
			get
			{
				if(myUnidade_Medida == null)
				{
					if(myProd_Unit != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
							myUnidade_Medida.ID = myProd_Unit;
							myUnidade_Medida.Carregar();
						}
						else
						{
							myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
							myUnidade_Medida.ID = myProd_Unit;
							myUnidade_Medida.Carregar();
							myUnidade_Medida.Conexao.Fechar();
						}
					}
				}
				return myUnidade_Medida;
			}
			set
			{
				myUnidade_Medida = value;
				if(value != null)
				{
					myProd_Unit = myUnidade_Medida.ID;
				}
				else
				{
					myProd_Unit = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Set only by _Carregar_Campos. Ficha_Tecnica has no setter; Associar_Ficha_Tecnica and
		/// Atualizar_Ficha_Tecnica change the link in the database only, so a reload is needed
		/// before Ficha_Tecnica reflects the change.
		/// </summary>
		public string Prod_Prmo_Fkey { get; private set; } = string.Empty;

		public clsProduto_Ficha_Tecnica Ficha_Tecnica
		{
			get
			{
				if(myFicha_Tecnica == null)
				{
					if(Prod_Prmo_Fkey != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myFicha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao);
							myFicha_Tecnica.ID = Prod_Prmo_Fkey;
							myFicha_Tecnica.Carregar();
						}
						else
						{
							myFicha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao.String_Conexao);
							myFicha_Tecnica.ID = Prod_Prmo_Fkey;
							myFicha_Tecnica.Carregar();
							myFicha_Tecnica.Conexao.Fechar();
						}
					}
				}
				return myFicha_Tecnica;
			}
		}
		
		private string myProd_Trib_Situ_A = string.Empty;
		
		public clsCST_ICMS_Origem CST_Origem
		{
			get
			{
				if(myCST_Origem == null)
				{
					if(myProd_Trib_Situ_A != string.Empty)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myCST_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
							myCST_Origem.ID = myProd_Trib_Situ_A;
							myCST_Origem.Carregar();
						}
						else
						{
							myCST_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
							myCST_Origem.ID = myProd_Trib_Situ_A;
							myCST_Origem.Carregar();
							myCST_Origem.Conexao.Fechar();
						}
					}
				}
				return myCST_Origem;
			}
			set
			{
				myCST_Origem = value;
				if(value != null)
				{
					myProd_Trib_Situ_A = myCST_Origem.ID;
				}
				else
				{
					myProd_Trib_Situ_A = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// int.MinValue means "no group". The getter skips the load for it, the setter restores it
		/// on null, and Salvar sends DBNull for it. For example, a product saved with group 7 sends
		/// 7, and after Grupo_Produto = null it sends DBNull.
		/// </summary>
		private int myProd_grprd_id = int.MinValue;

		public int Grupo_Produto_ID { get { return myProd_grprd_id; } }

		public clsGrupo_Produto Grupo_Produto
		{
			get
			{
				if(myGrupo_Produto == null)
				{
					if(myProd_grprd_id != int.MinValue)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myGrupo_Produto = new clsGrupo_Produto(mySessao, myConexao);
							myGrupo_Produto.ID = myProd_grprd_id;
							myGrupo_Produto.Carregar();
						}
						else
						{
							myGrupo_Produto = new clsGrupo_Produto(mySessao, myConexao.String_Conexao);
							myGrupo_Produto.ID = myProd_grprd_id;
							myGrupo_Produto.Carregar();
							myGrupo_Produto.Conexao.Fechar();
						}
					}
				}
				return myGrupo_Produto;
			}
			set
			{
				myGrupo_Produto = value;
				if(value != null)
				{
					myProd_grprd_id = myGrupo_Produto.ID;
				}
				else
				{
					myProd_grprd_id = int.MinValue;
				}
			}
		}
		
		/// <summary>
		/// Salvar leaves this parameter out entirely when the key is blank, instead of sending
		/// DBNull. The same applies to the cClassTrib key below.
		/// </summary>
		private string myProd_IBSCBS_cstic_id = string.Empty;

		public string CST_IBS_CBS_ID { get { return myProd_IBSCBS_cstic_id; } }

		public BriveVan.Objetos.SPED.clsSPED_NFe_CST_IBS_CBS CST_IBS_CBS
		{
			get
			{
				if(myCST_IBS_CBS == null)
				{
					if(myProd_IBSCBS_cstic_id.IsNullOrWhiteSpace() == false)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myCST_IBS_CBS = new BriveVan.Objetos.SPED.clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao);
							myCST_IBS_CBS.ID = myProd_IBSCBS_cstic_id;
							myCST_IBS_CBS.Carregar();
						}
						else
						{
							myCST_IBS_CBS = new BriveVan.Objetos.SPED.clsSPED_NFe_CST_IBS_CBS(mySessao, myConexao.String_Conexao);
							myCST_IBS_CBS.ID = myProd_IBSCBS_cstic_id;
							myCST_IBS_CBS.Carregar();
							myCST_IBS_CBS.Conexao.Fechar();
						}
					}
				}
				return myCST_IBS_CBS;
			}
			set
			{
				myCST_IBS_CBS = value;
				if(value != null)
				{
					myProd_IBSCBS_cstic_id = myCST_IBS_CBS.ID;
				}
				else
				{
					myProd_IBSCBS_cstic_id = string.Empty;
				}
			}
		}
		
		private string myProd_IBSCBS_cClassTrib = string.Empty;

		public string IBS_CBS_cClassTrib_ID { get { return myProd_IBSCBS_cClassTrib; } }

		public BriveVan.Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS IBS_CBS_cClassTrib
		{
			get
			{
				if(myIBS_CBS_cClassTrib == null)
				{
					if(myProd_IBSCBS_cClassTrib.IsNullOrWhiteSpace() == false)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myIBS_CBS_cClassTrib = new BriveVan.Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS(mySessao, myConexao);
							myIBS_CBS_cClassTrib.ID = myProd_IBSCBS_cClassTrib;
							myIBS_CBS_cClassTrib.Carregar();
						}
						else
						{
							myIBS_CBS_cClassTrib = new BriveVan.Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS(mySessao, myConexao.String_Conexao);
							myIBS_CBS_cClassTrib.ID = myProd_IBSCBS_cClassTrib;
							myIBS_CBS_cClassTrib.Carregar();
							myIBS_CBS_cClassTrib.Conexao.Fechar();
						}
					}
				}
				return myIBS_CBS_cClassTrib;
			}
			set
			{
				myIBS_CBS_cClassTrib = value;
				if(value != null)
				{
					myProd_IBSCBS_cClassTrib = myIBS_CBS_cClassTrib.ID;
				}
				else
				{
					myProd_IBSCBS_cClassTrib = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Int key with int.MinValue meaning "no tool", while clsFerramenta keeps a string ID. The
		/// getter converts 42 to "42". The setter uses Convert.ToInt32, so assigning a tool whose
		/// ID is not numeric, such as "A1", throws FormatException before the cached object is
		/// used.
		/// </summary>
		private int myProd_ferra_id = int.MinValue;

		public int Ferramenta_ID { get { return myProd_ferra_id; } }

		public clsFerramenta Ferramenta
		{
			get
			{
				if(myFerramenta == null)
				{
					if(myProd_ferra_id != int.MinValue)
					{
						if(myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
						{
							myFerramenta = new clsFerramenta(mySessao, myConexao);
							myFerramenta.ID = Convert.ToString(myProd_ferra_id);
							myFerramenta.Carregar();
						}
						else
						{
							myFerramenta = new clsFerramenta(mySessao, myConexao.String_Conexao);
							myFerramenta.ID = Convert.ToString(myProd_ferra_id);
							myFerramenta.Carregar();
							myFerramenta.Conexao.Fechar();
						}
					}
				}
				return myFerramenta;
			}
			set
			{
				myFerramenta = value;
				if(value != null)
				{
					myProd_ferra_id = Convert.ToInt32(myFerramenta.ID);
				}
				else
				{
					myProd_ferra_id = int.MinValue;
				}
			}
		}
		
		/// <summary>
		/// Holds the 16 extension slots. _Carregar_Campos replaces it with a new instance on every
		/// full load, so any reference taken earlier keeps the old values.
		/// </summary>
		public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

		/// <summary>
		/// Returns true only when the family level 3 key equals the literal "01999999". A loaded
		/// object uses the key it already holds and throws when that key is blank. An unloaded one
		/// needs Pkey, reads prod_fal3_fkey through a stored procedure and throws
		/// RegistroNaoEncontrado when no row comes back. Nothing is cached, so each read of an
		/// unloaded object queries again.
		/// </summary>
		public bool Eh_Produto_Descartavel
		{
			get
			{
				if(myCarregado == true)
				{
					if(string.IsNullOrWhiteSpace(myProd_Fal3_Fkey))
					{
						throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Familia_Nivel_3"));
					}

					if(myProd_Fal3_Fkey == "01999999") return true;
					return false;
				}
				else
				{
					if(string.IsNullOrWhiteSpace(Pkey))
					{
						throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Prod_Pkey"));
					}

					Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Eh_Produto_Descartavel");
					objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
					myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
					if(objSP.Retorno_DataSet.Tables[0].Rows.Count == 0) throw Erros.Traduzir_Erro(new RegistroNaoEncontrado_Exception(string.Format("clsProduto: ID = '{0}'", Pkey)));
					if(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_fal3_fkey"].ToString() == "01999999") return true;
					return false;
					
				}
			}
		}

		#region Metodos Publicos
		
		/// <summary>
		/// The constructors differ only in how they get a connection. The one taking a
		/// ConexaoSqlClient shares it, so the object's work joins whatever transaction is open on
		/// it; the static Existe_Codigo uses that overload with a null session.
		/// </summary>
		public clsProduto() : base((clsSessao)null) { }
		public clsProduto(clsSessao objSessao) : base(objSessao) { }
		public clsProduto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsProduto(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		/// <summary>
		/// Returns the stored row before and after the save so callers can compare them. For a new
		/// product there is no earlier row, so both outputs are null and only the insert runs.
		/// Otherwise the row is read with the same procedure Carregar uses, the product is saved,
		/// and the row is read again. A failing read is translated and rethrown, and a failing
		/// Salvar propagates, so no later read runs.
		/// </summary>
		public void Salvar(out DataSet dsAntes, out DataSet dsDepois)
		{
			if(Pkey.IsNullOrWhiteSpace()) 
			{
				dsAntes = null;
				dsDepois = null;
				Salvar();
			}
			else
			{
				Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_ID");
				objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

				try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); dsAntes = objSP.Retorno_DataSet; }
				catch(Exception err){ throw Erros.Traduzir_Erro(err); }
				Salvar();

				Stored_Procedure objSP2 = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_ID");
				objSP2.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

				try { myConexao.Carregar_Stored_Procedure(objSP2, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); dsDepois = objSP2.Retorno_DataSet; }
				catch(Exception err){ throw Erros.Traduzir_Erro(err); }
				
			}
		}

		/// <summary>
		/// Builds a single parameter set for either the insert or the update procedure, runs it,
		/// and then rewrites the extension row. Both calls run in one transaction on myConexao. It
		/// saves only key fields and scalar properties; cached related objects are not written, and
		/// several loaded values (prices, CEST, service list) are not sent.
		/// </summary>
		public void Salvar()
		{
			Stored_Procedure objSP;
			
			if(string.IsNullOrWhiteSpace(Pkey))
			{
				// Insert path. @chave is an output parameter that returns the new key; the code
				// and the active flag are sent only here, so an update cannot change them.
				objSP = new Stored_Procedure("sp_clsProduto_Salvar_Inserir");
				objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, cntMaxExtensaoCadastral);
				objSP.Adicionar_Parametro("@prod_bar__code", SqlDbType.Char, Codigo, false);
				objSP.Adicionar_Parametro("@prod_type", SqlDbType.Char, Ativo ? "2" : "4", false);
			}
			else
			{
				// Update path. It identifies the row by Pkey and sends no code or type.
				objSP = new Stored_Procedure("sp_clsProduto_Salvar_Atualizar");
				objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, Pkey, false);
			}
			
			objSP.Adicionar_Parametro("@prod_codigo_gtin", SqlDbType.VarChar, Codigo_GTIN, false);
			
			objSP.Adicionar_Parametro("@prod_fal3_fkey", SqlDbType.Char, myProd_Fal3_Fkey, false);
			objSP.Adicionar_Parametro("@prod_fact_fkey", SqlDbType.Char, myProd_Fact_Fkey, false);
			objSP.Adicionar_Parametro("@prod_desc", SqlDbType.VarChar, Descricao, false);
			objSP.Adicionar_Parametro("@prod_desc_ecf", SqlDbType.VarChar, Descricao_SAT_ECF, false);
			objSP.Adicionar_Parametro("@prod_alia", SqlDbType.VarChar, Apelido, false);
			objSP.Adicionar_Parametro("@prod_unit", SqlDbType.Char, myProd_Unit, false);
			objSP.Adicionar_Parametro("@prod_fisc_clas", SqlDbType.VarChar, NCM, false);

			//Impostos
			objSP.Adicionar_Parametro("@prod_service", SqlDbType.Bit, Eh_Servico, false);
			objSP.Adicionar_Parametro("@prod_defa_tax1", SqlDbType.Decimal, ICMS_Aliquota, false);
			objSP.Adicionar_Parametro("@prod_defa_tax1_base", SqlDbType.Decimal, ICMS_Base_Calculo, false);
			objSP.Adicionar_Parametro("@prod_defa_tax2", SqlDbType.Decimal, IPI_Aliquota, false);
			objSP.Adicionar_Parametro("@prod_aliquota_pis", SqlDbType.Decimal, PIS_Aliquota, false);
			objSP.Adicionar_Parametro("@prod_aliquota_cofins", SqlDbType.Decimal, COFINS_Aliquota, false);
			
			objSP.Adicionar_Parametro("@prod_trib_situ_a", SqlDbType.Char, myProd_Trib_Situ_A, false);
			objSP.Adicionar_Parametro("@prod_trib_situ", SqlDbType.Char, myProd_trib_situ, false);
			// A blank IPI key is sent as DBNull, not as an empty string. The same blank-to-DBNull
			// rule is repeated below for CSOSN, ANP, IPI classification code, currency, turnover
			// type, line, group and tool, but not for family, manufacturer, unit, PIS, COFINS or
			// SPED item type.
			if(!string.IsNullOrWhiteSpace(myProd_csti_fkey))
			{
				objSP.Adicionar_Parametro("@prod_csti_fkey", SqlDbType.VarChar, myProd_csti_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_csti_fkey", SqlDbType.VarChar, DBNull.Value, false);
			}
			objSP.Adicionar_Parametro("@prod_cstp_fkey", SqlDbType.VarChar, myProd_cstp_fkey, false);
			objSP.Adicionar_Parametro("@prod_cstc_fkey", SqlDbType.VarChar, myProd_cstc_fkey, false);
			objSP.Adicionar_Parametro("@prod_perc_iva", SqlDbType.Decimal, IVA, false);
			if(!string.IsNullOrWhiteSpace(myProd_cson_fkey))
			{
				objSP.Adicionar_Parametro("@prod_cson_fkey", SqlDbType.VarChar, myProd_cson_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_cson_fkey", SqlDbType.VarChar, DBNull.Value, false);
			}

			//SPED
			objSP.Adicionar_Parametro("@prod_spti_fkey", SqlDbType.VarChar, myProd_spti_fkey, false);
			objSP.Adicionar_Parametro("@prod_cc_bloco_h", SqlDbType.VarChar, Codigo_Conta_Contabil_Analitica_Creditada_Debitada, false);
			
			if(!string.IsNullOrWhiteSpace(myProd_anp))
			{
				objSP.Adicionar_Parametro("@prod_anp", SqlDbType.VarChar, myProd_anp, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_anp", SqlDbType.VarChar, DBNull.Value, false);
			}
			
			// Records the user of the base object as the author of the change.
			objSP.Adicionar_Parametro("@prod_cuse_fkey", SqlDbType.VarChar, myUsuario.ID, false);
			objSP.Adicionar_Parametro("@prod_desc_tecn", SqlDbType.VarChar, Descricao_Tecnica_PT, false);
			objSP.Adicionar_Parametro("@prod_desc_tecn_en", SqlDbType.VarChar, Descricao_Tecnica_EN, false);
			objSP.Adicionar_Parametro("@prod_desc_tecn_es", SqlDbType.VarChar, Descricao_Tecnica_ES, false);

			objSP.Adicionar_Parametro("@prod_loja_virtual_enviar", SqlDbType.Bit, Loja_Virtual_Enviar, false);
			// DateTime.MinValue is this class's "no date" value, so it is sent as DBNull. Any
			// other date is sent as it is.
			if(Loja_Virtual_Data_Envio != DateTime.MinValue)
			{
				objSP.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, Loja_Virtual_Data_Envio, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, DBNull.Value, false);
			}
			objSP.Adicionar_Parametro("@prod_cubagem_altura", SqlDbType.Decimal, Cubagem_Altura, false);
			objSP.Adicionar_Parametro("@prod_cubagem_largura", SqlDbType.Decimal, Cubagem_Largura, false);
			objSP.Adicionar_Parametro("@prod_cubagem_comprimento", SqlDbType.Decimal, Cubagem_Comprimento, false);
			
			objSP.Adicionar_Parametro("@prod_consumo_proprio", SqlDbType.Bit, Classificacao_Consumo_Proprio, false);
			objSP.Adicionar_Parametro("@prod_acabado", SqlDbType.Bit, Classificacao_Produto_Acabado, false);
			objSP.Adicionar_Parametro("@prod_materia_prima", SqlDbType.Bit, Classificacao_Materia_Prima, false);
			objSP.Adicionar_Parametro("@prod_importado", SqlDbType.Bit, Classificacao_Importado, false);
			objSP.Adicionar_Parametro("@prod_comprado", SqlDbType.Bit, Comprado, false);
			objSP.Adicionar_Parametro("@prod_fabricado", SqlDbType.Bit, Fabricado, false);
			objSP.Adicionar_Parametro("@prod_min__qty", SqlDbType.Decimal, Estoque_Minimo, false);
			objSP.Adicionar_Parametro("@prod_max__qty", SqlDbType.Decimal, Estoque_Maximo, false);
			objSP.Adicionar_Parametro("@prod_dimensoes", SqlDbType.VarChar, Dimensoes, false);
			objSP.Adicionar_Parametro("@prod_acabamento", SqlDbType.VarChar, Acabamento, false);
			objSP.Adicionar_Parametro("@prod_designer", SqlDbType.VarChar, Designer, false);

			//Impostos
			if(!string.IsNullOrWhiteSpace(myProd_spcei_id))
			{
				objSP.Adicionar_Parametro("@prod_spcei_id", SqlDbType.VarChar, myProd_spcei_id, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_spcei_id", SqlDbType.VarChar, DBNull.Value, false);
			}
			objSP.Adicionar_Parametro("@prod_aliquota_transparencia", SqlDbType.Decimal, Lei_Transparencia_Aliquota, false);

			// Only an exactly empty rate becomes "0"; text made of spaces is sent unchanged.
			if(Aliquota_ECF == string.Empty)
			{
				objSP.Adicionar_Parametro("@prod_aliquota_ecf_bematech", SqlDbType.VarChar, "0", false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_aliquota_ecf_bematech", SqlDbType.VarChar, Aliquota_ECF, false);
			}
			objSP.Adicionar_Parametro("@prod_defa_tax3", SqlDbType.Decimal, ISSQN_Aliquota, false);

			if(Tipo_Produto != null)
			{
				objSP.Adicionar_Parametro("@prod_tipr_fkey", SqlDbType.Char, Tipo_Produto.ID, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_tipr_fkey", SqlDbType.Char, DBNull.Value, false);
			}

			if(!string.IsNullOrWhiteSpace(mylnprd_id))
			{
				// The line key is a string but goes into an Int parameter, so it must hold digits
				// when set.
				objSP.Adicionar_Parametro("@prod_lnprd_id", SqlDbType.Int, mylnprd_id, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_lnprd_id", SqlDbType.Int, DBNull.Value, false);
			}
			objSP.Adicionar_Parametro("@prod_memo", SqlDbType.VarChar, Observacoes_Gerais, false);
			objSP.Adicionar_Parametro("@prod_memo_producao", SqlDbType.VarChar, Observacoes_OP, false);
			objSP.Adicionar_Parametro("@prod_memo_alerta", SqlDbType.VarChar, Observacoes_Alerta, false);
			objSP.Adicionar_Parametro("@prod_estoque_seguranca", SqlDbType.Decimal, Estoque_Seguranca, false);
			objSP.Adicionar_Parametro("@prod_lead_time", SqlDbType.Decimal, Lead_Time_Reposicao, false);
			objSP.Adicionar_Parametro("@prod_demanda_mensal", SqlDbType.Decimal, Demanda_Media_Mensal, false);
			objSP.Adicionar_Parametro("@prod_demanda_mensal_meses", SqlDbType.Decimal, Demanda_Media_Mensal_Meses_Calculado, false);
			if(!string.IsNullOrWhiteSpace(myProd_mone_fkey))
			{
				objSP.Adicionar_Parametro("@prod_mone_fkey", SqlDbType.Char, myProd_mone_fkey, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_mone_fkey", SqlDbType.Char, DBNull.Value, false);
			}
			if(!string.IsNullOrWhiteSpace(myProd_tpgir_id))
			{
				objSP.Adicionar_Parametro("@prod_tpgir_id", SqlDbType.Int, myProd_tpgir_id, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_tpgir_id", SqlDbType.Int, DBNull.Value, false);
			}

			objSP.Adicionar_Parametro("@prod_gain_perc", SqlDbType.Decimal, Mark_Up_Lista_01, false);
			objSP.Adicionar_Parametro("@prod_gain_per2", SqlDbType.Decimal, Mark_Up_Lista_02, false);
			objSP.Adicionar_Parametro("@prod_gain_per3", SqlDbType.Decimal, Mark_Up_Lista_03, false);
			objSP.Adicionar_Parametro("@prod_gain_per4", SqlDbType.Decimal, Mark_Up_Lista_04, false);
			objSP.Adicionar_Parametro("@prod_gain_per5", SqlDbType.Decimal, Mark_Up_Lista_05, false);
			objSP.Adicionar_Parametro("@prod_gain_per6", SqlDbType.Decimal, Mark_Up_Lista_06, false);
			objSP.Adicionar_Parametro("@prod_gain_per7", SqlDbType.Decimal, Mark_Up_Lista_07, false);
			objSP.Adicionar_Parametro("@prod_gain_per8", SqlDbType.Decimal, Mark_Up_Lista_08, false);
			objSP.Adicionar_Parametro("@prod_gain_per9", SqlDbType.Decimal, Mark_Up_Lista_09, false);
			objSP.Adicionar_Parametro("@prod_gain_per10", SqlDbType.Decimal, Mark_Up_Lista_10, false);
			objSP.Adicionar_Parametro("@prod_dimensoes_largura", SqlDbType.Decimal, Dimensoes_Largura, false);
			objSP.Adicionar_Parametro("@prod_dimensoes_comprimento", SqlDbType.Decimal, Dimensoes_Comprimento, false);
			objSP.Adicionar_Parametro("@prod_dimensoes_altura", SqlDbType.Decimal, Dimensoes_Altura, false);
			objSP.Adicionar_Parametro("@prod_dimensoes_un", SqlDbType.VarChar, myProd_dimensoes_un, false);
			objSP.Adicionar_Parametro("@prod_codigo_fabricante", SqlDbType.VarChar, Codigo_Fabricante, false);
			if(myProd_grprd_id != int.MinValue)
			{
				objSP.Adicionar_Parametro("@prod_grprd_id", SqlDbType.Int, myProd_grprd_id, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_grprd_id", SqlDbType.Int, DBNull.Value, false);
			}
			if(myProd_ferra_id != int.MinValue)
			{
				objSP.Adicionar_Parametro("@prod_ferra_id", SqlDbType.Int, myProd_ferra_id, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_ferra_id", SqlDbType.Int, DBNull.Value, false);
			}
			// Unlike the other optional keys, the IBS/CBS parameters are added only when filled,
			// so the procedure receives them only for products that have them.
			if(myProd_IBSCBS_cstic_id.IsNullOrWhiteSpace() == false)
			{
				objSP.Adicionar_Parametro("@prod_IBSCBS_cstic_id", SqlDbType.VarChar, myProd_IBSCBS_cstic_id, false);
			}
			if(myProd_IBSCBS_cClassTrib.IsNullOrWhiteSpace() == false)
			{
				objSP.Adicionar_Parametro("@prod_IBSCBS_cClassTrib", SqlDbType.VarChar, myProd_IBSCBS_cClassTrib, false);
			}
			objSP.Adicionar_Parametro("@prod_dias_validade", SqlDbType.Int, Validade_Padrao, false);
			objSP.Adicionar_Parametro("@prod_peso_bruto", SqlDbType.Decimal, Peso_Bruto, false);
			objSP.Adicionar_Parametro("@prod_peso_liquido", SqlDbType.Decimal, Peso_Liquido, false);
			
			// Captured before the insert sets Pkey, so the failure handler still knows this was an
			// insert and can undo the key it assigned.
			bool bInserir = string.IsNullOrWhiteSpace(Pkey);
			try
			{
				// Both procedure calls run in one transaction, so a failed extension write also
				// undoes the main insert or update.
				myConexao.Transacao_Begin();
				myConexao.Executar_Stored_Procedure(objSP);
				// On insert, the new key comes back through the @chave output parameter and is
				// needed at once as the foreign key of the extension row.
				if(string.IsNullOrWhiteSpace(Pkey)) Pkey = objSP.Retorno_Valor.ToString();

				objSP = new Stored_Procedure("sp_clsProduto_Salvar_Inserir_Extensao");
				objSP.Adicionar_Parametro("@prext_prod_fkey", SqlDbType.Char, Pkey, false);

				// For each slot i from 1 to 16, sends its text, date and number; slot 3, for
				// example, uses prext_varchar_03, prext_datetime_03 and prext_numeric_03. A slot
				// date equal to DateTime.MinValue is sent as DBNull.
				for(int i = 1; i <= cntMaxExtensaoCadastral; i++)
				{
					objSP.Adicionar_Parametro($"prext_varchar_{i:00}", SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i), false);
					if(Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
					{
						objSP.Adicionar_Parametro($"prext_datetime_{i:00}", SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i), false);
					}
					else
					{
						objSP.Adicionar_Parametro($"prext_datetime_{i:00}", SqlDbType.DateTime, DBNull.Value, false);
					}
					objSP.Adicionar_Parametro($"prext_numeric_{i:00}", SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i), false);
				}

				myConexao.Executar_Stored_Procedure(objSP);
				myConexao.Transacao_Commit(false);
				
			}
				
			catch(Exception err)
			{
				// After a rollback, a failed insert gets its Pkey cleared again, so calling Salvar
				// a second time inserts instead of updating a row that no longer exists. The error
				// is then translated and rethrown.
				myConexao.Transacao_Rollback();
				if(bInserir) Pkey = string.Empty;
				throw Erros.Traduzir_Erro(err);
			}

			if(string.IsNullOrWhiteSpace(Pkey))
			{
				Pkey = objSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}

		/// <summary>
		/// Loads every field by Pkey and returns whether a row was found. With no row the object is
		/// left unchanged and false is returned; a blank Pkey throws before any call. The result
		/// DataSet is disposed before returning.
		/// </summary>
		public bool Carregar()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_ID");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			var cntRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return cntRetorno > 0;
		}

		/// <summary>
		/// Same as Carregar but keyed by Codigo. Any field the loader sets, Pkey included, is
		/// replaced by the stored row, so the object switches to the product that owns that code.
		/// </summary>
		public bool Carregar_Por_Codigo()
		{
			if(string.IsNullOrWhiteSpace(Codigo)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_Codigo");
			objSP.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.VarChar, Codigo, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			var cntRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return cntRetorno > 0;
		}

		public enum eProd_Carregar_Codigo_Direcional
		{
			Primeiro = 0,
			Ultimo = 1,
			Anterior = 2,
			Proximo = 3
		}

		/// <summary>
		/// Moves to the first, last, previous or next product, taking the current Codigo as the
		/// reference. Unlike the other loaders, it does not check for a blank code first. The enum
		/// is sent as a TinyInt, so Proximo arrives as 3. Returns false, with the object unchanged,
		/// when the procedure finds no row.
		/// </summary>
		public bool Carregar_Por_Codigo(eProd_Carregar_Codigo_Direcional Direcao)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Codigo_Direcional");
			objSP.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.Char, Codigo, false);
			objSP.Adicionar_Parametro("@Direcao", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Direcao), false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			var cntRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return cntRetorno > 0;
		}

		/// <summary>
		/// Loads by short code. Any value up to zero, including the int.MinValue default, throws
		/// before the database is queried.
		/// </summary>
		public bool Carregar_Por_Codigo_Resumido()
		{
			if(Codigo_Resumido <= 0) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo Resumido"));
			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Por_Codigo_Resumido");
			objSP.Adicionar_Parametro("@prod_codigo_resumido", System.Data.SqlDbType.Int, Codigo_Resumido, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objSP.Retorno_DataSet);
			}
			var cntRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return cntRetorno > 0;
		}

		/// <summary>
		/// Loads by GTIN. Otherwise it follows the same found/not-found rules as Carregar.
		/// </summary>
		public bool Carregar_Por_Codigo_GTIN()
		{
			if(string.IsNullOrWhiteSpace(Codigo_GTIN)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo GTIN"));
			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Por_Codigo_GTIN");
			objSP.Adicionar_Parametro("@prod_codigo_gtin", System.Data.SqlDbType.VarChar, Codigo_GTIN, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) _Carregar_Campos(objSP.Retorno_DataSet);
			var cntRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return cntRetorno > 0;
		}

		/// <summary>
		/// Lighter load that fills only key, codes, description, active flag, unit, family key and
		/// service flag, and sets myCarregado. The enum decides both which field must be filled and
		/// which of the two procedure parameters receives a value; the other one is sent as DBNull.
		/// </summary>
		public bool Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por eCampo_Origem)
		{
			if(eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
			{
				if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			else if(eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
			{
				if(string.IsNullOrWhiteSpace(Codigo)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
			}

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Para_Persistencia");
			
			if(eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
			{
				objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
				objSP.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.Char, DBNull.Value, false);
			}
			else if(eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
			{
				objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);
				objSP.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.Char, Codigo, false);
			}

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				myCarregado = true;
				Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
				// A DBNull short code becomes int.MinValue, the class's "no short code" value.
				Codigo_Resumido = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_codigo_resumido"].Equals(DBNull.Value) ? int.MinValue : Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_codigo_resumido"]);
				Codigo = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_bar__code"].ToString().Trim();
				Descricao = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_desc"].ToString().Trim();
				Ativo = (objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2");
				myProd_Unit = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_unit"].ToString().Trim();
				// Reading the property loads the unit object right away when the key is set. The
				// cached unit is cleared first, so the one loaded is the unit of this product.
				myUnidade_Medida = null;
				var tmpTeste = Unidade_Medida;
				myProd_Fal3_Fkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_fal3_fkey"].ToString();
				myFamilia_Nivel_3 = null;
				Eh_Servico = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_service"]);
			}

			var dsRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			return dsRetorno;
		}

		/// <summary>
		/// Loads only what stock movements read: code, description, active flag, family key and
		/// service flag. Unlike Carregar_Para_Persistencia, it keeps the existing Pkey and unit and
		/// does not refresh them.
		/// </summary>
		public bool Carregar_Para_Movimentacao_Estoque()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Para_Movimentacao_Estoque");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				myCarregado = true;
				Codigo = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_bar__code"].ToString().Trim();
				Descricao = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_desc"].ToString().Trim();
				Ativo = (objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2");
				myProd_Fal3_Fkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_fal3_fkey"].ToString();
				myFamilia_Nivel_3 = null;
				Eh_Servico = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_service"]);
			}

			var dsRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			return dsRetorno;
		}

		/// <summary>
		/// Returns the procedure's DataSet as it is and does not dispose it, so the caller owns it.
		/// The fornecedor, quotation and warehouse variants below follow the same rule.
		/// </summary>
		public DataSet Carregar_Mascaras_Cliente()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Mascaras_Cliente");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			myConexao.Carregar_Stored_Procedure(objSP);
			return objSP.Retorno_DataSet;
		}

		public DataSet Carregar_Mascaras_Fornecedor()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Mascaras_Fornecedor");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			myConexao.Carregar_Stored_Procedure(objSP);
			return objSP.Retorno_DataSet;
		}

		public DataSet Carregar_Cotacoes()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Cotacoes");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			myConexao.Carregar_Stored_Procedure(objSP);
			return objSP.Retorno_DataSet;
		}

		public DataSet Carregar_Dados_Almoxarifados()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Carregar_Dados_Almoxarifados");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			myConexao.Carregar_Stored_Procedure(objSP);
			return objSP.Retorno_DataSet;
		}

		/// <summary>
		/// Copies row 0 of the first table into the object and sets myCarregado. Callers run it
		/// only when the table has at least one row. Each key field is replaced and its cached
		/// object set to null, so the lazy getters reload for the new row. Columns read with a
		/// direct cast or Convert without a DBNull check must hold values, or the load throws
		/// partway through.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			Pkey = dsQry.Tables[0].Rows[0]["prod_pkey"].ToString();
			myProd_Trib_Situ_A = dsQry.Tables[0].Rows[0]["prod_trib_situ_a"].ToString();
			myCST_Origem = null;
			Prod_Prmo_Fkey = dsQry.Tables[0].Rows[0]["prod_prmo_fkey"].ToString();
			myFicha_Tecnica = null;

			Codigo = dsQry.Tables[0].Rows[0]["prod_bar__code"].ToString().Trim();
			Descricao = dsQry.Tables[0].Rows[0]["prod_desc"].ToString().Trim();
			Descricao_SAT_ECF = dsQry.Tables[0].Rows[0]["prod_desc_ecf"].ToString().Trim();
			myProd_Unit = dsQry.Tables[0].Rows[0]["prod_unit"].ToString().Trim();
			myUnidade_Medida = null;
			Codigo_GTIN = dsQry.Tables[0].Rows[0]["prod_codigo_gtin"].ToString().Trim();
			// The stored NCM text is reduced by Texto.Pegar_Numeros before it is kept.
			NCM = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["prod_fisc_clas"].ToString());
			
			// A direct cast, so prod_service must be a non-null bit here. The lighter loaders use
			// Convert.ToBoolean instead.
			Eh_Servico = (bool)dsQry.Tables[0].Rows[0]["prod_service"];
			Custo_Reposicao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_buy__pric"]);
			myProd_Fal3_Fkey = dsQry.Tables[0].Rows[0]["prod_fal3_fkey"].ToString().Trim();
			myFamilia_Nivel_3 = null;
			ICMS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax1"]);

			// The emptiness check on ToString catches DBNull, because DBNull converts to an empty
			// string. An empty value becomes default(DateTime), which is the same value as
			// DateTime.MinValue.
			if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo"].ToString()))
			{
				Data_Atualizacao_Atributo = (DateTime)dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo"];
			}
			else
			{
				Data_Atualizacao_Atributo = default;
			}

			myAtualizacao_Atributo_Bloqueado = (bool)dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo_bloqueado"];
			myProd_spti_fkey = dsQry.Tables[0].Rows[0]["prod_spti_fkey"].ToString();
			mySPED_Tipo_Item = null;
			Codigo_Conta_Contabil_Analitica_Creditada_Debitada = dsQry.Tables[0].Rows[0]["prod_cc_bloco_h"].ToString();
			myProd_anp = dsQry.Tables[0].Rows[0]["prod_anp"].ToString();
			myCodigo_ANP = null;
			Apelido = dsQry.Tables[0].Rows[0]["prod_alia"].ToString().Trim();

			myProd_trib_situ = dsQry.Tables[0].Rows[0]["prod_trib_situ"].ToString().Trim();
			myCST_ICMS = null;
			myProd_csti_fkey = dsQry.Tables[0].Rows[0]["prod_csti_fkey"].ToString().Trim();
			myCST_IPI = null;
			myProd_cstp_fkey = dsQry.Tables[0].Rows[0]["prod_cstp_fkey"].ToString().Trim();
			myCST_PIS = null;
			myProd_cstc_fkey = dsQry.Tables[0].Rows[0]["prod_cstc_fkey"].ToString().Trim();
			myCST_COFINS = null;

			ICMS_Base_Calculo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax1_base"]);
			IVA = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_perc_iva"]);
			myProd_cson_fkey = dsQry.Tables[0].Rows[0]["prod_cson_fkey"].ToString().Trim();
			myCSOSN = null;
			IPI_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax2"]);
			PIS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_aliquota_pis"]);
			COFINS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_aliquota_cofins"]);
			myProd_Fact_Fkey = dsQry.Tables[0].Rows[0]["prod_fact_fkey"].ToString().Trim();
			myFabricante = null;
			Percentual_Gas_Natural = new decimal(99);

			Descricao_Tecnica_PT = dsQry.Tables[0].Rows[0]["prod_desc_tecn"].ToString().Trim();
			Descricao_Tecnica_EN = dsQry.Tables[0].Rows[0]["prod_desc_tecn_en"].ToString().Trim();
			Descricao_Tecnica_ES = dsQry.Tables[0].Rows[0]["prod_desc_tecn_es"].ToString().Trim();

			if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prod_codigo_resumido"].ToString()))
			{
				Codigo_Resumido = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prod_codigo_resumido"]);
			}
			else
			{
				Codigo_Resumido = int.MinValue;
			}

			Codigo_CEST = dsQry.Tables[0].Rows[0]["prod_cest"].ToString().Trim();

			Loja_Virtual_Enviar = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_loja_virtual_enviar"]);

			if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prod_loja_virtual_data_envio"].ToString()))
			{
				Loja_Virtual_Data_Envio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prod_loja_virtual_data_envio"]);
			}
			else
			{
				Loja_Virtual_Data_Envio = DateTime.MinValue;
			}
			Loja_Virtual_Situacao = dsQry.Tables[0].Rows[0]["prod_loja_virtual_situacao"].ToString().Trim();

			//Precos
			if(dsQry.Tables[0].Rows[0]["prod_sell_price"] != DBNull.Value)
			{
				Preco_01 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_price"]);
			}
			else
			{
				Preco_01 = decimal.Zero;
			}
			Preco_02 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric2"]);
			Preco_03 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric3"]);
			Preco_04 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric4"]);
			Preco_05 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric5"]);
			Preco_06 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric6"]);
			Preco_07 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric7"]);
			Preco_08 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric8"]);
			Preco_09 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric9"]);
			Preco_10 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_sell_pric10"]);

			Mark_Up_Lista_01 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_perc"]);
			Mark_Up_Lista_02 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per2"]);
			Mark_Up_Lista_03 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per3"]);
			Mark_Up_Lista_04 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per4"]);
			Mark_Up_Lista_05 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per5"]);
			Mark_Up_Lista_06 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per6"]);
			Mark_Up_Lista_07 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per7"]);
			Mark_Up_Lista_08 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per8"]);
			Mark_Up_Lista_09 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per9"]);
			Mark_Up_Lista_10 = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_gain_per10"]);

			Loja_Virtual_Imagem= Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_loja_virtual_imagem"]);
			Cubagem_Altura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_cubagem_altura"]);
			Cubagem_Largura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_cubagem_largura"]);
			Cubagem_Comprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_cubagem_comprimento"]);

			// The cached object is cleared before its key is replaced. For these two, the order
			// makes no difference because nothing reads them in between.
			myTipo_Produto = null;
			myProd_Tipr_Fkey = dsQry.Tables[0].Rows[0]["prod_tipr_Fkey"].ToString();
			myLista_Servico = null;
			myProd_Lisv_Fkey = dsQry.Tables[0].Rows[0]["prod_lisv_Fkey"].ToString();

			Classificacao_Consumo_Proprio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_consumo_proprio"]);
			Localizacao = dsQry.Tables[0].Rows[0]["prod_localizacao"].ToString();
			Servico_Cod_Atividade = dsQry.Tables[0].Rows[0]["prod_servico_cod_atividade"].ToString();
			Codigo_Fabricante = dsQry.Tables[0].Rows[0]["prod_codigo_fabricante"].ToString();
			
			// Missing weights load as zero rather than failing, so a product with no weight reads
			// as 0 net and 0 gross.
			if(dsQry.Tables[0].Rows[0]["prod_peso_liquido"].Equals(DBNull.Value))
			{
				Peso_Liquido = decimal.Zero;
			}
			else
			{
				Peso_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_peso_liquido"]);
			}
			if(dsQry.Tables[0].Rows[0]["prod_peso_bruto"].Equals(DBNull.Value))
			{
				Peso_Bruto = decimal.Zero;
			}
			else
			{
				Peso_Bruto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_peso_bruto"]);
			}

			myProd_atualizacao_atributo_sessa_id = dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo_sessa_id"].ToString();
			myAtualizacao_Atributo_Sessao = null;
			// Set from prod_type by the same "2" comparison used on save.
			Ativo = (dsQry.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2");

			Classificacao_Produto_Acabado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_acabado"]);
			Classificacao_Materia_Prima = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_materia_prima"]);
			Classificacao_Importado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_importado"]);

			Comprado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_comprado"]);
			Fabricado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_fabricado"]);

			Estoque_Minimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_min__qty"]);
			Estoque_Maximo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_max__qty"]);

			Dimensoes = dsQry.Tables[0].Rows[0]["prod_dimensoes"].ToString();
			Acabamento = dsQry.Tables[0].Rows[0]["prod_acabamento"].ToString();
			Designer = dsQry.Tables[0].Rows[0]["prod_designer"].ToString();

			myProd_spcei_id = dsQry.Tables[0].Rows[0]["prod_spcei_id"].ToString();
			mySPED_Codigo_Enquadramento_IPI = null;
			Lei_Transparencia_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_aliquota_transparencia"]);
			Aliquota_ECF = dsQry.Tables[0].Rows[0]["prod_aliquota_ecf_bematech"].ToString();
			ISSQN_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax3"]);

			// A DBNull list price loads as zero.
			if(!dsQry.Tables[0].Rows[0]["prod_list_pric"].Equals(DBNull.Value))
			{
				Preco_Tabela = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_list_pric"]);
			}
			else
			{
				Preco_Tabela = decimal.Zero;
			}

			Custo_Moeda_Estrangeira = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_cust_exte"]);
			Percentual_Nacionalizacao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_defa_tax3"]);

			mylnprd_id = dsQry.Tables[0].Rows[0]["prod_lnprd_id"].ToString();
			myLinha_Produto = null;
			Diferenciador_Fiscal = dsQry.Tables[0].Rows[0]["prod_diferenciador_fiscal"].ToString();

			Observacoes_Gerais = dsQry.Tables[0].Rows[0]["prod_memo"].ToString();
			Observacoes_OP = dsQry.Tables[0].Rows[0]["prod_memo_producao"].ToString();
			Observacoes_Alerta = dsQry.Tables[0].Rows[0]["prod_memo_alerta"].ToString();
			Estoque_Seguranca = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_estoque_seguranca"]);
			Lead_Time_Reposicao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_lead_time"]);
			Demanda_Media_Mensal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_demanda_mensal"]);
			Demanda_Media_Mensal_Meses_Calculado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_demanda_mensal_meses"]);
			if(dsQry.Tables[0].Rows[0]["prod_demanda_mensal_ult_updt"].Equals(DBNull.Value))
			{
				Demanda_Media_Mensal_Data_Calculo_Automatico = DateTime.MinValue;
			}
			else
			{
				Demanda_Media_Mensal_Data_Calculo_Automatico = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prod_demanda_mensal_ult_updt"]);
			}
			myProd_mone_fkey = dsQry.Tables[0].Rows[0]["prod_mone_fkey"].ToString();
			myMoeda_Origem = null;
			myProd_tpgir_id = dsQry.Tables[0].Rows[0]["prod_tpgir_id"].ToString();
			myTipo_Giro_Estoque = null;

			Dimensoes_Altura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_dimensoes_altura"]);
			Dimensoes_Largura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_dimensoes_largura"]);
			Dimensoes_Comprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prod_dimensoes_comprimento"]);
			// A DBNull dimension unit becomes an empty key, so Dimensoes_Unidade_Medida returns
			// null.
			if(dsQry.Tables[0].Rows[0]["prod_dimensoes_un"].Equals(DBNull.Value))
			{
				myProd_dimensoes_un = string.Empty;
			}
			else
			{
				myProd_dimensoes_un = dsQry.Tables[0].Rows[0]["prod_dimensoes_un"].ToString();
			}
			myDimensoes_Unidade_Medida = null;

			// A DBNull group keeps the int.MinValue value, so Grupo_Produto returns null and
			// Salvar sends DBNull.
			if(!dsQry.Tables[0].Rows[0]["prod_grprd_id"].Equals(DBNull.Value))
			{
				myProd_grprd_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prod_grprd_id"]);
			}
			else
			{
				myProd_grprd_id = int.MinValue;
			}
			myGrupo_Produto = null;

			myProd_IBSCBS_cstic_id = dsQry.Tables[0].Rows[0]["prod_IBSCBS_cstic_id"].ToString();
			myCST_IBS_CBS = null;
			myProd_IBSCBS_cClassTrib = dsQry.Tables[0].Rows[0]["prod_IBSCBS_cClassTrib"].ToString();
			myIBS_CBS_cClassTrib = null;

			Validade_Padrao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prod_dias_validade"]);

			if(!dsQry.Tables[0].Rows[0]["prod_ferra_id"].Equals(DBNull.Value))
			{
				myProd_ferra_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prod_ferra_id"]);
			}
			else
			{
				myProd_ferra_id = int.MinValue;
			}
			myFerramenta = null;

			// Builds a fresh extension object and fills all 16 slots. A null text becomes empty
			// through ToString, a null date becomes DateTime.MinValue and a null number becomes
			// zero. These are the same values Salvar maps back to DBNull for dates, so an empty
			// date survives a save-and-load round trip.
			Extensao_Cadastral = new clsExtensao_Cadastral();
			for(int i = 1; i <= cntMaxExtensaoCadastral; i++)
			{
				Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(i, dsQry.Tables[0].Rows[0][$"prext_varchar_{i:00}"].ToString().Trim());
				if(!dsQry.Tables[0].Rows[0][$"prext_datetime_{i:00}"].Equals(DBNull.Value))
				{
					Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, Convert.ToDateTime(dsQry.Tables[0].Rows[0][$"prext_datetime_{i:00}"]));
				}
				else
				{
					Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(i, DateTime.MinValue);
				}
				if(!dsQry.Tables[0].Rows[0][$"prext_numeric_{i:00}"].Equals(DBNull.Value))
				{
					Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, Convert.ToDecimal(dsQry.Tables[0].Rows[0][$"prext_numeric_{i:00}"]));
				}
				else
				{
					Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(i, decimal.Zero);
				}
			}
		}

		/// <summary>
		/// Replaces the product's whole attribute set in one transaction. It deletes every current
		/// attribute, inserts one row per pair in the list, and then stamps the server date, the
		/// lock flag and the current session ID. An empty list removes all attributes but still
		/// updates the stamp. Any failure, including an ID that Guid.Parse rejects, rolls
		/// everything back and rethrows the original exception without translation.
		/// </summary>
		public void Inserir_Atributos(List<clsProduto_Atributo_Valor_Atributo> objAtributo_Valor_Atributo, bool bBloquear_Alteracoes)
		{
			myConexao.Transacao_Begin();
			try
			{

			// The delete runs inside the same transaction, so a failed insert further on also
			// restores the old attributes.
			Excluir_Atributos();

			Stored_Procedure objCMD;
			foreach(clsProduto_Atributo_Valor_Atributo objI in objAtributo_Valor_Atributo)
			{
				objCMD = new Stored_Procedure("sp_EVRANO_clsProduto_Inserir_Atributos");
				objCMD.Adicionar_Parametro("@prat_prod_fkey", System.Data.SqlDbType.Char, Pkey, false);
				// Attribute and value IDs must be GUID text; an ID such as "12" throws
				// FormatException and the whole replacement is rolled back.
				objCMD.Adicionar_Parametro("@prat_patd_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objI.Atributo.ID), false);
				objCMD.Adicionar_Parametro("@prat_padv_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objI.Valor_Atributo.ID), false);
				myConexao.Executar_Stored_Procedure(objCMD);
			}

			objCMD = new Stored_Procedure("sp_EVRANO_clsProduto_Inserir_Atributos_Data");
			objCMD.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Pkey, false);
			// The date comes from the database server, not the client clock, so every update is
			// stamped on one clock.
			objCMD.Adicionar_Parametro("@prod_atualizacao_atributo", SqlDbType.DateTime, myConexao.Pegar_Data_Servidor(), false);
			objCMD.Adicionar_Parametro("@prod_atualizacao_atributo_bloqueado", SqlDbType.Bit, bBloquear_Alteracoes, false);
			objCMD.Adicionar_Parametro("@prod_atualizacao_atributo_sessa_id", SqlDbType.Int, mySessao.ID, false);
			myConexao.Executar_Stored_Procedure(objCMD);

			myConexao.Transacao_Commit(false);
			}
			catch
			{
				myConexao.Transacao_Rollback();
				throw;
			}
		}

		/// <summary>
		/// Deletes every attribute of the product. Called on its own, it opens no transaction and
		/// does not check Pkey. It also does not touch the update stamp, which only
		/// Inserir_Atributos writes.
		/// </summary>
		public void Excluir_Atributos()
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Excluir_Atributos");
			objSP.Adicionar_Parametro("@prat_prod_fkey", System.Data.SqlDbType.Char, Pkey, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Writes the new replacement cost together with a log entry that records user, source,
		/// build text and notes. The in-memory Custo_Reposicao keeps its old value until the next
		/// load; Pegar_Custo_Reposicao reads the stored value.
		/// </summary>
		public void Atualizar_Custo_Reposicao(decimal dCusto, string sLOG_Fonte_Alteracao, string sLOG_Observacoes, string sLOG_Compilacao)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Custo_Reposicao");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_buy__pric", System.Data.SqlDbType.Decimal, dCusto, false);
			objSP.Adicionar_Parametro("@prclg_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
			objSP.Adicionar_Parametro("@prclg_fonte", System.Data.SqlDbType.VarChar, sLOG_Fonte_Alteracao, false);
			objSP.Adicionar_Parametro("@prclg_build", System.Data.SqlDbType.VarChar, sLOG_Compilacao, false);
			objSP.Adicionar_Parametro("@prclg_observacoes", System.Data.SqlDbType.VarChar, sLOG_Observacoes, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Writes description, alias and Portuguese technical description directly. The matching
		/// properties in memory are not updated.
		/// </summary>
		public void Atualizar_Descricao(string sDescricao, string sFantasia, string sDescricao_Tecnica_PT)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Descricao");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_desc", System.Data.SqlDbType.VarChar, sDescricao, false);
			objSP.Adicionar_Parametro("@prod_alia", System.Data.SqlDbType.VarChar, sFantasia, false);
			objSP.Adicionar_Parametro("@prod_desc_tecn", System.Data.SqlDbType.VarChar, sDescricao_Tecnica_PT, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		public void Atualizar_Linha_Produto(int iID)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Linha_Produto");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_lnprd_id", System.Data.SqlDbType.Int, iID, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Updates one of the ten fixed price columns and logs the change. Lists outside 1 to 10
		/// throw before any call, so 0 or 11 never reach the database. The Preco_NN properties stay
		/// as loaded.
		/// </summary>
		public void Atualizar_Preco(int iLista_Fixa, decimal dNovo_Preco, string sLOG_Fonte_Alteracao, string sLOG_Observacoes, string sLOG_Compilacao)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			if(iLista_Fixa < 1 || iLista_Fixa > 10) throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("iLista deve estar entre 1 e 10"));

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Atualizar_Preco");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@lista", System.Data.SqlDbType.TinyInt, iLista_Fixa, false);
			objSP.Adicionar_Parametro("@novo_preco", System.Data.SqlDbType.Decimal, dNovo_Preco, false);
			objSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
			objSP.Adicionar_Parametro("@prplg_fonte", System.Data.SqlDbType.VarChar, sLOG_Fonte_Alteracao, false);
			// The build text is prefixed with "BriveVan.Objetos - ", so "X" is logged as
			// "BriveVan.Objetos - X". Atualizar_Custo_Reposicao logs its build text without that
			// prefix.
			objSP.Adicionar_Parametro("@prplg_build", System.Data.SqlDbType.VarChar, $"BriveVan.Objetos - {sLOG_Compilacao}", false);
			objSP.Adicionar_Parametro("@prplg_observacoes", System.Data.SqlDbType.VarChar, sLOG_Observacoes, false);

			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Updates a price in a list identified by a clsLista_Preco ID rather than a fixed slot,
		/// with the same logging. A null list throws NullReferenceException when lista.ID is read.
		/// </summary>
		public void Atualizar_Preco(clsLista_Preco lista, decimal dNovo_Preco, string sLOG_Fonte_Alteracao, string sLOG_Observacoes, string sLOG_Compilacao)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Preco_Dinamica");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prolp_id", System.Data.SqlDbType.Int, lista.ID, false);
			objSP.Adicionar_Parametro("@novo_preco", System.Data.SqlDbType.Decimal, dNovo_Preco, false);
			objSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
			objSP.Adicionar_Parametro("@prplg_fonte", System.Data.SqlDbType.VarChar, sLOG_Fonte_Alteracao, false);
			objSP.Adicionar_Parametro("@prplg_build", System.Data.SqlDbType.VarChar, $"BriveVan.Objetos - {sLOG_Compilacao}" , false);
			objSP.Adicionar_Parametro("@prplg_observacoes", System.Data.SqlDbType.VarChar, sLOG_Observacoes, false);

			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Sends the current Loja_Virtual_Data_Envio as it is; there is no
		/// DateTime.MinValue-to-DBNull mapping like the one Salvar applies.
		/// </summary>
		public void Atualiza_Loja_Virtual_Data_Envio()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Atualizar_Virtual_Data_Envio");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, Loja_Virtual_Data_Envio, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Writes the online-store status and image flag from the current properties in one call.
		/// </summary>
		public void Atualiza_Loja_Virtual_Situacao()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Atualizar_Virtual_Situacao");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_loja_virtual_situacao", System.Data.SqlDbType.VarChar, Loja_Virtual_Situacao, false);
			objSP.Adicionar_Parametro("@prod_loja_virtual_imagem", System.Data.SqlDbType.Bit, Loja_Virtual_Imagem, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Writes minimum stock, monthly demand and the month count used for it together. The month
		/// count is sent as a TinyInt, so it must fit 0 to 255.
		/// </summary>
		public void Atualizar_Estoque_Minimo(decimal dEstoque_Minimo, decimal dDemanda_Media_Mensal, int iMeses_Calculo_Demanda_Media)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualiar_Estoque_Minimo");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_min__qty", System.Data.SqlDbType.Decimal, dEstoque_Minimo, false);
			objSP.Adicionar_Parametro("@prod_demanda_mensal", System.Data.SqlDbType.Decimal, dDemanda_Media_Mensal, false);
			objSP.Adicionar_Parametro("@prod_demanda_mensal_meses", System.Data.SqlDbType.TinyInt, iMeses_Calculo_Demanda_Media, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		public void Atualizar_Estoque_Maximo(decimal dEstoque_Maximo)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualiar_Estoque_Maximo");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_max__qty", System.Data.SqlDbType.Decimal, dEstoque_Maximo, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// A non-null image is converted to JPEG bytes through Imagens.Converter before storing.
		/// Null clears the small picture.
		/// </summary>
		public void Atualizar_Imagem_1(Image objImagem)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualiar_Imagem_1");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			if(objImagem != null)
			{
				objSP.Adicionar_Parametro("@prod_picture_small", System.Data.SqlDbType.Image, Imagens.Converter(objImagem, System.Drawing.Imaging.ImageFormat.Jpeg), false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_picture_small", System.Data.SqlDbType.Image, DBNull.Value, false);				
			}
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Both outputs start as null, so they are null when no row comes back. The "as byte[]"
		/// cast also yields null for a DBNull column, so a missing picture reads as null instead of
		/// throwing.
		/// </summary>
		public void Pegar_Imagens(out byte[] bytImagem_1, out byte[] bytImagem_2)
		{
			bytImagem_1 = null;
			bytImagem_2 = null;

			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Pegar_Imagens");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			myConexao.Carregar_Stored_Procedure(objSP);
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				DataRow drwLinha = objSP.Retorno_DataSet.Tables[0].Rows[0];
				bytImagem_1 = drwLinha["prod_picture_small"] as byte[];
				bytImagem_2 = drwLinha["prod_picture_large"] as byte[];
			}
		}

		/// <summary>
		/// Number 1 writes the small picture; any other number writes the large one, so 2 and 5
		/// both target prod_picture_large. A null array clears the chosen picture.
		/// </summary>
		public void Atualizar_Imagem(int iNumero, byte[] bytImagem)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure(iNumero == 1 ? "sp_clsProduto_Atualiar_Imagem_1" : "sp_clsProduto_Atualizar_Imagem_2");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro(iNumero == 1 ? "@prod_picture_small" : "@prod_picture_large", SqlDbType.Image, bytImagem == null ? DBNull.Value : (Object)bytImagem, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Takes the user from mySessao.Usuario rather than myUsuario, so it needs a session with a
		/// user. The Localizacao property is not updated.
		/// </summary>
		public void Atualizar_Localizacao(string sLocalizacao)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Localizacao");
			objSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID, false);
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_localizacao", System.Data.SqlDbType.VarChar, sLocalizacao, false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Rejects a null sheet or one with a blank ID before any call, and the ID must be GUID
		/// text for Guid.Parse. Prod_Prmo_Fkey and Ficha_Tecnica stay unchanged until the next
		/// load.
		/// </summary>
		public void Atualizar_Ficha_Tecnica(clsProduto_Ficha_Tecnica objFicha_Tecnica)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			if(objFicha_Tecnica == null || objFicha_Tecnica.ID.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Ficha_Tecnica"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Ficha_Tecnica");

			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objFicha_Tecnica.ID), false);
			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// After the database write succeeds, NCM is set to the argument as given, without the
		/// digit filtering applied on load.
		/// </summary>
		public void Atualizar_NCM(string sNCM)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualiar_NCM");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_fisc_clas", System.Data.SqlDbType.VarChar, sNCM, false);
			myConexao.Executar_Stored_Procedure(objSP);
			NCM = sNCM;
		}

		/// <summary>
		/// Updates Peso_Liquido in memory only after the procedure returns, so a failed write
		/// leaves the old weight.
		/// </summary>
		public void Atualizar_Peso_Liquido(decimal dPeso_Liquidp)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualiar_Peso_Liquido");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@prod_peso_liquido", System.Data.SqlDbType.Decimal, dPeso_Liquidp, false);
			myConexao.Executar_Stored_Procedure(objSP);
			Peso_Liquido = dPeso_Liquidp;
		}       
		
		/// <summary>
		/// decimal.MinValue is the "no minimum" value and is sent as DBNull, clearing the
		/// per-warehouse minimum; any other value, zero included, is stored. The warehouse Pkey
		/// must be GUID text.
		/// </summary>
		public void Atualizar_Estoque_Minimo_por_Almoxarifado(clsAlmoxarifado almoxarifado, decimal dEstoque_Minimo)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Estoque_Minimo_por_Almoxarifado");
			objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(almoxarifado.Pkey), false);
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

			if(dEstoque_Minimo != decimal.MinValue)
			{
				objSP.Adicionar_Parametro("@stoc_min__qty", System.Data.SqlDbType.Decimal, dEstoque_Minimo, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@stoc_min__qty", System.Data.SqlDbType.Decimal, DBNull.Value, false);
			}

			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Same rule for the per-warehouse maximum: decimal.MinValue clears it and any other value
		/// is stored.
		/// </summary>
		public void Atualizar_Estoque_Maximo_por_Almoxarifado(clsAlmoxarifado almoxarifado, decimal dEstoque_Maximo)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Estoque_Maximo_por_Almoxarifado");
			objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(almoxarifado.Pkey), false);
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			if(dEstoque_Maximo != decimal.MinValue)
			{
				objSP.Adicionar_Parametro("@stoc_max__qty", System.Data.SqlDbType.Decimal, dEstoque_Maximo, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@stoc_max__qty", System.Data.SqlDbType.Decimal, DBNull.Value, false);
			}

			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// A blank location is sent as DBNull, so passing empty text clears the per-warehouse
		/// location.
		/// </summary>
		public void Atualizar_Localizacao_por_Almoxarifado(clsAlmoxarifado almoxarifado, string localizacao)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Atualizar_Localizacao_por_Almoxarifado");
			objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(almoxarifado.Pkey), false);
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			if(localizacao.IsNullOrWhiteSpace() == false)
			{
				objSP.Adicionar_Parametro("@stoc_localizacao", System.Data.SqlDbType.VarChar, localizacao, false);
			}
			else
			{
				objSP.Adicionar_Parametro("@stoc_localizacao", System.Data.SqlDbType.VarChar, DBNull.Value, false);
			}

			myConexao.Executar_Stored_Procedure(objSP);
		}

		/// <summary>
		/// Wrapper for callers that only need the cost; the kardex reference is discarded.
		/// </summary>
		public decimal Pegar_Custo_Ultima_Entrada_Kardex()
		{
			BriveVan.Objetos.Complexos.clsKardex objKardex;
			return _Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);
		}

		public decimal Pegar_Custo_Ultima_Entrada_Kardex(out BriveVan.Objetos.Complexos.clsKardex objKardex)
		{
			return _Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);
		}

		/// <summary>
		/// Returns the cost of the latest kardex entry, or zero when there is none. In that case
		/// the out reference is null. When a row exists, the out object holds only its ID, with a
		/// null session, and is not loaded.
		/// </summary>
		private decimal _Pegar_Custo_Ultima_Entrada_Kardex(out BriveVan.Objetos.Complexos.clsKardex objKardex)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Custo_Ultima_Entrada_Kardex");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }

			decimal dRetorno;
			dRetorno = default;
			objKardex = null;
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				dRetorno = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["kard_custo"]);
				objKardex = new BriveVan.Objetos.Complexos.clsKardex((clsSessao)null);
				objKardex.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString();
			}
			else
			{
				dRetorno = default;
				objKardex = null;
			}
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return dRetorno;
		}

		/// <summary>
		/// Wrapper for callers that only need the cost; the invoice item reference is discarded.
		/// </summary>
		public decimal Pegar_Custo_Ultima_Compra()
		{
			clsNota_Fiscal_Terceiros_Item tmpItem;
			return _Pegar_Custo_Ultima_Compra(out tmpItem);
		}

		public decimal Pegar_Custo_Ultima_Compra(out clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item)
		{
			return _Pegar_Custo_Ultima_Compra(out objNota_Fiscal_Terceiros_Item);
		}

		/// <summary>
		/// Returns the unit cost of the last purchase item, or zero when there is none. The out
		/// item is created with a null session and carries only its Pkey, without being loaded.
		/// </summary>
		private decimal _Pegar_Custo_Ultima_Compra(out clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Custo_Ultima_Compra");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }

			decimal dRetorno;
			dRetorno = default;
			objNota_Fiscal_Terceiros_Item = null;
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				dRetorno = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiit_unit_cust"]);
				objNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item((clsSessao)null);
				objNota_Fiscal_Terceiros_Item.Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiit_pkey"].ToString();
			}
			else
			{
				dRetorno = default;
				objNota_Fiscal_Terceiros_Item = null;
			}
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return dRetorno;
		}

		/// <summary>
		/// Reads the stored replacement cost instead of returning the Custo_Reposicao property, so
		/// it sees changes made by Atualizar_Custo_Reposicao. With no row it returns zero.
		/// </summary>
		public decimal Pegar_Custo_Reposicao()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Custo_Reposicao");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }

			decimal dRetorno;
			dRetorno = default;
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				dRetorno = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_buy__pric"]);
			}

			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return dRetorno;
		}

		/// <summary>
		/// Returns the trimmed reference code a customer uses for this product, or an empty string
		/// when none is registered. Needs a non-null customer, because objCliente.ID is read.
		/// </summary>
		public string Pegar_Mascara_Cliente(clsCliente objCliente)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Mascara_Cliente");
			objSP.Adicionar_Parametro("@cusp_prod_fkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@cusp_cust_fkey", System.Data.SqlDbType.Char, objCliente.ID, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }

			string sRetorno;
			sRetorno = string.Empty;
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				sRetorno = objSP.Retorno_DataSet.Tables[0].Rows[0]["cusp_refe"].ToString().Trim();
			}

			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return sRetorno;
		}

		/// <summary>
		/// Same lookup for a supplier's reference code, returning an empty string when none exists.
		/// </summary>
		public string Pegar_Mascara_Fornecedor(clsFornecedor objFornecedor)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Mascara_Fornecedor");
			objSP.Adicionar_Parametro("@disp_prod_fkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@disp_dist_fkey", System.Data.SqlDbType.Char, objFornecedor.ID, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }

			string sRetorno;
			sRetorno = string.Empty;
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				sRetorno = objSP.Retorno_DataSet.Tables[0].Rows[0]["disp_refe"].ToString().Trim();
			}

			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return sRetorno;
		}

		/// <summary>
		/// Returns the safety stock in units as computed by the procedure, or zero when no row
		/// comes back. The column name is read exactly as the procedure returns it.
		/// </summary>
		public decimal Pegar_Estoque_Seguranca_Unidades()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Estoque_Seguranca_Unidades");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }

			decimal dRetorno;
			dRetorno = default;
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				dRetorno = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Etoque_Seguranca_Unidades"]);
			}

			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return dRetorno;
		}

		/// <summary>
		/// Returns DateTime.MinValue when no cost change is found.
		/// </summary>
		public DateTime Pegar_Data_Ultima_Alteracao_Custo()
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Pegar_Data_Ultima_Alteracao_Custo");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }

			DateTime dtRetorno = DateTime.MinValue;
			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				dtRetorno = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["Data_Custo"]);
			}

			return dtRetorno;
		}

		/// <summary>
		/// Checks whether a product with this Codigo exists. When one does, its key is copied into
		/// Pkey but no other field is loaded and myCarregado stays unchanged.
		/// </summary>
		public bool Existe_Codigo()
		{
			if(string.IsNullOrWhiteSpace(Codigo)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Carregar_Por_Codigo");
			objSP.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.Char, Codigo, false);

			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch(Exception err){ throw Erros.Traduzir_Erro(err); }

			if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
			}

			var dsRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;

			return dsRetorno;
		}

		/// <summary>
		/// Builds a product with a null session on the given connection just to run the check; the
		/// key it finds is discarded with that temporary object.
		/// </summary>
		public static bool Existe_Codigo(CALTARIX.ConexaoSqlClient objConexao, string sCodigo)
		{
			clsProduto objProd = new clsProduto(null, objConexao);
			objProd.Codigo = sCodigo;
			return objProd.Existe_Codigo();
		}

		/// <summary>
		/// Copies the product under a new code and returns an object that carries only the new key,
		/// built with the session alone and not loaded. Call Carregar on it before reading other
		/// fields. The blank-Pkey check runs after that object is built, so a failure creates it
		/// for nothing.
		/// </summary>
		public clsProduto Duplicar(string sNovo_Codigo)
		{
			clsProduto objNova = new clsProduto(mySessao);
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Duplicar");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);
			objSP.Adicionar_Parametro("@Novo_Codigo", System.Data.SqlDbType.Char, sNovo_Codigo, false);
			objSP.Adicionar_Parametro("@prod_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
			objSP.Adicionar_Parametro_Retorno("@Nova_Chave", System.Data.SqlDbType.Char, cntMaxExtensaoCadastral);
			myConexao.Executar_Stored_Procedure(objSP);
			objNova.Pkey = objSP.Retorno_Valor.ToString();
			return objNova;
		}

		#region Codigo Produto Novo

		/// <summary>
		/// Builds the next supply code from two configuration parameters. The length is parsed with
		/// Convert.ToInt16, so empty or non-numeric text throws FormatException before the range
		/// check. The procedure's "Proximo" value is passed through Texto.Preencher_Zeros with that
		/// length and appended to the prefix. Row 0 is read without a count check, so the procedure
		/// must return a row.
		/// </summary>
		public string Pegar_Proximo_Codigo_Suprimentos()
		{
			string sPrefixo = clsParametro.Pegar(myConexao, "ERP_PROD_CONS_COD_PREFIX", "").Valor;
			int iTamanho_Sequencial = Convert.ToInt16(clsParametro.Pegar(myConexao, "ERP_PROD_CONS_COD_LEN", "").Valor);
			string sCodigo_Retorno = string.Empty;

			if(string.IsNullOrWhiteSpace(sPrefixo)) throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("ERP_PROD_CONS_COD_PREFIX"));
			if(iTamanho_Sequencial <= 0) throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("ERP_PROD_CONS_COD_LEN"));

			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Proximo_Codigo_Suprimentos");
			objSP.Adicionar_Parametro("@Prefixo", SqlDbType.VarChar, sPrefixo, false);
			objSP.Adicionar_Parametro("@Tamanho_Sequencial", SqlDbType.TinyInt, iTamanho_Sequencial, false);
			myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			sCodigo_Retorno = objSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo"].ToString();
			sCodigo_Retorno = sPrefixo + Texto.Preencher_Zeros(sCodigo_Retorno, iTamanho_Sequencial);

			return sCodigo_Retorno;
		}
		#endregion

		#endregion


		/// <summary>
		/// Returns the product's own CEST when it has one. Otherwise it loads the NCM record and
		/// returns its CEST, or empty when the NCM has no digits or is not found. An unloaded
		/// product is loaded first with Carregar. With bSomente_Numeros the result is passed
		/// through Texto.Pegar_Numeros.
		/// </summary>
		public string Pesquisar_Codigo_CEST(bool bSomente_Numeros)
		{
			string sRetorno = string.Empty;

			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			if(myCarregado == false)
			{
				this.Carregar();
			}
			if(string.IsNullOrWhiteSpace(this.Codigo_CEST) == false)
			{
				sRetorno = this.Codigo_CEST;
			}
			else if(Texto.Pegar_Numeros(this.NCM ?? string.Empty) != string.Empty)
			{
				clsNCM objNF_NCM = new clsNCM(mySessao, myConexao);
				objNF_NCM.ID = this.NCM;
				if(objNF_NCM.Carregar())
				{
					sRetorno = objNF_NCM.Codigo_CEST;
				}
			}

			if(bSomente_Numeros)
			{
				return Texto.Pegar_Numeros(sRetorno);
			}
			else
			{
				return sRetorno;
			}
		}

		/// <summary>
		/// Unlike Atualizar_Ficha_Tecnica, it accepts null and sends DBNull to remove the link. A
		/// non-null sheet needs GUID text in its ID. Prod_Prmo_Fkey stays unchanged until the next
		/// load.
		/// </summary>
		public void Associar_Ficha_Tecnica(clsProduto_Ficha_Tecnica objFicha_Tecnica)
		{
			if(string.IsNullOrWhiteSpace(Pkey)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Associar_Ficha_Tecnica");
			objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, Pkey, false);

			if(objFicha_Tecnica != null)
			{
				objSP.Adicionar_Parametro("@prod_prmo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objFicha_Tecnica.ID), false);
			}
			else
			{
				objSP.Adicionar_Parametro("@prod_prmo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
			}

			myConexao.Executar_Stored_Procedure(objSP);
		}
	}

}
