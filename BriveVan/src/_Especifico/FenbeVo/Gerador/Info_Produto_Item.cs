/*
 * Holds one item line of a generated product: two parts (01 and 02) sized in metres, plus a
 * quantity, a weight and linked prices. Setting Crpgmp_ID does most of the work. It loads the
 * product row, derives Quantidade from the row's suggested-quantity rule and the part sizes, and
 * picks a price column by the order's branch code. It then sets Crpgmp_tag_unidade, which fills
 * UND and MTS. All of this is computed at assignment time, so sizes must be set before Crpgmp_ID.
 * Acrescimo_Perc and Desconto_Perc are not stored; they are derived from Pre_Preco_Tabela,
 * Preco_Tabela and Unitario.
 */
using CALTARIX.Extensions;
using System;
using System.Linq;
using System.Text;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
	public class Info_Produto_Item
	{

		/// <summary>
		/// Comprimento da 01 em Metros
		/// </summary>
		public decimal Comprimento_01 { get; set; }

		/// <summary>
		/// Altura da 01 em Metros
		/// </summary>
		public decimal Altura_01 { get; set; }

		/// <summary>
		/// M² da 01
		/// </summary>
		public decimal M2_01
		{
			// Area of part 01, e.g. 2.0 × 1.5 = 3.0.
			get { return this.Comprimento_01 * this.Altura_01; }
		}

		/// <summary>
		/// Comprimento da 02 em Metros
		/// </summary>
		public decimal Comprimento_02 { get; set; }

		/// <summary>
		/// Altura da 02 em Metros
		/// </summary>
		public decimal Altura_02 { get; set; }

		/// <summary>
		/// M² da 02
		/// </summary>
		public decimal M2_02
		{
			get { return this.Comprimento_02 * this.Altura_02; }
		}

		/// <summary>
		/// ID do item de Custo da Matema Prima
		/// </summary>
		private string myCrpgmp_ID = string.Empty;

		/// <summary>
		/// Get Or Set - ID do item de Custo da Matema Prima
		/// </summary>
		public string Crpgmp_ID
		{
			get
			{
                return this.myCrpgmp_ID;
			}
			set
			{
                decimal f;
                // f is 0.078 only when the order's branch is not "001" and Perfil_Nome exactly
                // equals one of the two "Porta Automática" names (case-sensitive); otherwise it is
                // 0.083. It is read only by the TRAVA_LAMINA rule below.
                if ((Util_FenbeVo.Pegar_Filial_Pedido() != "001") && ((this.Perfil_Nome == "Porta Automática") || (this.Perfil_Nome == "Porta Automática duas Chapas")))
                {
                    f = (decimal)0.078;
                }
                else
                {
                    f = (decimal)0.083;
                }
				this.myCrpgmp_ID = value;
				// A blank ID clears the item. The empty tag assigned at the end matches no tag
				// case, so UND and MTS keep their previous values.
				if (this.myCrpgmp_ID.IsNullOrWhiteSpace())
				{
					this.prod_Pkey = string.Empty;
					this.Descricao = string.Empty;
					this.UN = string.Empty;
					this.Quantidade = decimal.Zero;
					// Preco_Tabela is zeroed before Desconto_Perc and Unitario, so the discount
					// setter does nothing and Unitario stores 0 without being clamped.
					this.Preco_Tabela = decimal.Zero;
					this.Desconto_Perc = decimal.Zero;
					this.Unitario = decimal.Zero;
					this.Crpgmp_tag_unidade = string.Empty;
				}
				else
				{
					// Carregar Informações do Item
					StringBuilder mySqlCmd = new StringBuilder();
					mySqlCmd.Append("SELECT");
					mySqlCmd.Append("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
					mySqlCmd.Append("    prod_desc,");
					mySqlCmd.Append("    prod_unit,");
					mySqlCmd.Append("    prod_sell_price,");
					mySqlCmd.Append("    prod_sell_pric2,");
					mySqlCmd.Append("    prod_sell_pric3,");
					mySqlCmd.Append("    prod_sell_pric4,");
					mySqlCmd.Append("    prod_sell_pric5,");
                    mySqlCmd.Append("    prod_peso_liquido,");
                    mySqlCmd.Append("    FenbeVo_Gerador_Perfil_Grupo_MP.* ");
					mySqlCmd.Append("FROM FenbeVo_Gerador_Perfil_Grupo_MP ");
					mySqlCmd.Append("INNER JOIN Product ON crpgmp_prod_fkey = prod_pkey ");
					// Single quotes in the ID are doubled so they stay inside the SQL string
					// literal.
					mySqlCmd.Append("WHERE crpgmp_id = '" + this.myCrpgmp_ID.Replace("'", "''") + "' ");
					mySqlCmd.Append("ORDER BY prod_bar__code");
					CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					System.Data.DataSet myDataSet = myConexao.Carregar_DataSet(mySqlCmd.ToString());
					myConexao.Fechar();
					// Only the first row is used; if the ID matches no row, indexing Rows[0]
					// throws.
					System.Data.DataRow myDataRow = myDataSet.Tables[0].Rows[0];

					this.Descricao = myDataRow["prod_desc"].ToString();
					this.UN = myDataRow["prod_unit"].ToString();
					// crpgmp_qtde_sugerida chooses how Quantidade is derived; any value not listed
					// falls through to 1.
					if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "COMPRIMENTO")
					{
						// COMPRIMENTO and COMPRIMENTO_1 both take length 01.
						this.Quantidade = this.Comprimento_01;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "COMPRIMENTO_1")
					{
						this.Quantidade = this.Comprimento_01;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "COMPRIMENTO_2")
					{
						this.Quantidade = this.Comprimento_02;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "ALTURA")
					{
						// Sums both heights, e.g. 2.0 + 1.5 = 3.5.
						this.Quantidade = this.Quantidade = this.Altura_01 + this.Altura_02;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "ALTURA_1")
					{
						this.Quantidade = this.Altura_01;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "ALTURA_2")
					{
						this.Quantidade = this.Altura_02;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "M2")
					{
						// M2 adds both areas; M2_1 and M2_2 take one area each.
						this.Quantidade = this.M2_01 + this.M2_02;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "M2_1")
					{
						this.Quantidade = this.M2_01;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "M2_2")
					{
						this.Quantidade = this.M2_02;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "GUIA")
					{
						// Upper-cased profile names containing both "MANUAL" and "DUAS" count only
						// height 01 twice. Other profiles count both heights twice, e.g. heights
						// 2.0 and 1.0 give 6.0.
						if (this.Perfil_Nome.ToUpper().Contains("MANUAL") && this.Perfil_Nome.ToUpper().Contains("DUAS"))
							this.Quantidade = this.Altura_01 * 2;
						else
							this.Quantidade = (this.Altura_01 + this.Altura_02) * 2;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "BORRACHA_GUIA")
					{
						// Both heights times four, e.g. 2.0 + 1.0 gives 12.0.
						this.Quantidade = (this.Altura_01 + this.Altura_02) * 4;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "TRAVA_LAMINA")
					{
						// Truncate drops the fraction. Heights 2.0 + 1.0 give 36.14… with f 0.083,
						// so 36, and 38.46… with f 0.078, so 38.
						this.Quantidade = Math.Truncate((this.Altura_01 + this.Altura_02) / f);
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "PINTURA")
					{
						// Combined area divided by 2.3, e.g. 3.0 + 1.6 = 4.6 gives 2.
						this.Quantidade = (this.M2_01 + this.M2_02) / (decimal)2.3;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "FITA")
					{
						// Only height 01 is used, e.g. 2.5 gives 10.0.
						this.Quantidade = this.Altura_01 * 4;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "EIXO_1" || myDataRow["crpgmp_qtde_sugerida"].ToString() == "EIXO")
					{
						// EIXO and EIXO_1 both take length 01.
						this.Quantidade = this.Comprimento_01;
					}
					else if (myDataRow["crpgmp_qtde_sugerida"].ToString() == "EIXO_2")
					{
						this.Quantidade = this.Comprimento_02;
					}
					else
					{
						this.Quantidade = decimal.One;
					}

					// Convert.ToDecimal throws if the weight column is DBNull.
					this.Peso_Liquido = Convert.ToDecimal(myDataRow["prod_peso_liquido"]);

					// These resets act on prices still held from a previous ID, when those are
					// positive. The branch block below then overwrites all three price fields.
					this.Acrescimo_Perc = decimal.Zero;
					this.Desconto_Perc = decimal.Zero;

                    // The branch code picks the price column: "002" uses prod_sell_pric3, "003"
                    // uses pric4 and "004" uses pric5. "001" and any other code use
                    // prod_sell_price.
                    if (Util_FenbeVo.Pegar_Filial_Pedido() == "001")
                    {
                        // Order matters here. With Pre_Preco_Tabela and Preco_Tabela equal,
                        // Acrescimo_Perc reads 0. Unitario equals Preco_Tabela, so it passes its
                        // clamp unchanged and Desconto_Perc reads 0.
                        this.Pre_Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_price"]);
                        this.Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_price"]);
                        this.Unitario = Convert.ToDecimal(myDataRow["prod_sell_price"]);
                    }
                    else if (Util_FenbeVo.Pegar_Filial_Pedido() == "002")
                    {
                        this.Pre_Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_pric3"]);
                        this.Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_pric3"]);
                        this.Unitario = Convert.ToDecimal(myDataRow["prod_sell_pric3"]);
                    }
                    else if (Util_FenbeVo.Pegar_Filial_Pedido() == "003")
                    {
                        this.Pre_Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_pric4"]);
                        this.Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_pric4"]);
                        this.Unitario = Convert.ToDecimal(myDataRow["prod_sell_pric4"]);
                    }
                    else if (Util_FenbeVo.Pegar_Filial_Pedido() == "004")
                    {
                        this.Pre_Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_pric5"]);
                        this.Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_pric5"]);
                        this.Unitario = Convert.ToDecimal(myDataRow["prod_sell_pric5"]);
                    }
                    else
                    {
                        this.Pre_Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_price"]);
                        this.Preco_Tabela = Convert.ToDecimal(myDataRow["prod_sell_price"]);
                        this.Unitario = Convert.ToDecimal(myDataRow["prod_sell_price"]);
                    }

					// The tag is set last because Calcular_Unidades reads Quantidade for the
					// QUANTIDADE and FITA tags, and needs the value computed above.
					this.prod_Pkey = myDataRow["crpgmp_prod_fkey"].ToString();
					this.Crpgmp_tag_unidade = myDataRow["crpgmp_tag_unidade"].ToString();
				}
			}
		}

		/// <summary>
		/// Must be set before Crpgmp_ID and Crpgmp_tag_unidade, since the f factor and the GUIA
		/// rules read it inside those setters.
		/// </summary>
		public string Perfil_Nome { get; set; } = string.Empty;

		public string Grupo_Crppgr_ID { get; set; } = string.Empty;
		public string Grupo_Nome { get; set; } = string.Empty;

		public string prod_Pkey { get; set; } = string.Empty;
		public string Descricao { get; set; } = string.Empty;
		public string UN { get; set; } = string.Empty;

		/// <summary>
		/// Quantidade do produto no item
		/// </summary>
		private decimal myQuantidade = decimal.Zero;

		/// <summary>
		/// Get Or Set - Quantidade do produto no item
		/// </summary>
		public decimal Quantidade
		{
			get { return this.myQuantidade; }
			set
			{
				this.myQuantidade = value;
			}
		}

		/// <summary>
		/// Preço Anterior ao acrescimo
		/// </summary>
		private decimal myPre_Preco_Tabela = decimal.Zero;

		public decimal Pre_Preco_Tabela
		{
			get { return this.myPre_Preco_Tabela; }
			set
			{
				this.myPre_Preco_Tabela = value;
			}
		}

		/// <summary>
		/// Peso Líquido do Produto
		/// </summary>
		private decimal myPeso_Liquido = decimal.Zero;

		public decimal Peso_Liquido
		{
			get { return this.myPeso_Liquido; }
			set
			{
				this.myPeso_Liquido = value;
			}
		}

		/// <summary>
		/// Peso Total do Produto
		/// </summary>
		public decimal Peso_Total
		{
			// E.g. quantity 3.5 with weight 2.0 gives 7.0.
			get { return this.Quantidade * this.Peso_Liquido; }
		}

		public decimal Acrescimo_Perc
		{
			get
			{
				// A zero base price reads as a 0% markup, which avoids dividing by zero.
				// Otherwise, e.g., 110 on 100 reads 10.
				if (this.Pre_Preco_Tabela == decimal.Zero)
					return decimal.Zero;
				else
				{
					return (((this.Preco_Tabela / this.Pre_Preco_Tabela) - 1) * 100);
				}
			}
			set
			{
				// Negative values and a non-positive base price are ignored. The discount is
				// captured before Preco_Tabela changes and written back after, so Unitario follows
				// the new table price at the same percentage. E.g. base 100 with value 10 gives
				// Preco_Tabela 110.00.
				if (this.Pre_Preco_Tabela > decimal.Zero && value >= decimal.Zero)
				{
					decimal myDesconto_Perc = this.Desconto_Perc;
					this.Preco_Tabela = Math.Round(this.Pre_Preco_Tabela * (1 + value / 100), 2, MidpointRounding.AwayFromZero);
					this.Desconto_Perc = myDesconto_Perc;
				}
			}
		}

		/// <summary>
		/// Preço de Tabela do Produto
		/// </summary>
		private decimal myPreco_Tabela = decimal.Zero;

		/// <summary>
		/// Get Or Set - Preço de Tabela do Produto
		/// </summary>
		public decimal Preco_Tabela
		{
			get => this.myPreco_Tabela;
			set
			{
				this.myPreco_Tabela = value;
			}
		}

		public decimal Desconto_Perc
		{
			get
			{
				// A zero table price reads as 0%; otherwise, e.g., Unitario 90 on 100 reads 10.
				if (this.Preco_Tabela == decimal.Zero)
					return decimal.Zero;
				else
				{
					return ((1 - (this.Unitario / this.Preco_Tabela)) * 100);
				}
			}
			set
			{
				// Writes only while Preco_Tabela is positive, rounding to cents away from zero.
				// The Unitario setter then raises anything below Preco_Tabela, so a positive
				// percentage ends at Preco_Tabela: 10 on 100 computes 90.00, which is stored as
				// 100.
				if (this.Preco_Tabela > decimal.Zero)
				{
					this.Unitario = Math.Round(this.Preco_Tabela * (1 - value / 100), 2, MidpointRounding.AwayFromZero);
				}
			}
		}

		/// <summary>
		/// Preço Unitário do Produto
		/// </summary>
		private decimal myUnitario = decimal.Zero;

		/// <summary>
		/// Get Or Set - Preço Unitário do Produto
		/// </summary>
		public decimal Unitario
		{
			get => this.myUnitario;
			set
			{
				// While Preco_Tabela is positive, a lower value is replaced by Preco_Tabela. Other
				// values are stored as given.
				if (this.Preco_Tabela > decimal.Zero && value < this.Preco_Tabela)
					this.myUnitario = this.Preco_Tabela;
				else
					this.myUnitario = value;
			}
		}

		public decimal SubTotal
		{
			// Rounded to cents with midpoints away from zero, e.g. 2.5 × 10.01 = 25.025 gives
			// 25.03.
			get => Math.Round(this.Quantidade * this.Unitario, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Referencia para calcular o campo de UND((1. UND);(2. MTS)) e (3. MTS)
		/// </summary>
		private string myCrpgmp_tag_unidade = string.Empty;

		/// <summary>
		/// Get Or Set - Pegar ou Definir Referencia para calcular o campo de UND((1. UND);(2. MTS)) e (3. MTS)
		/// </summary>
		public string Crpgmp_tag_unidade
		{
			get { return this.myCrpgmp_tag_unidade; }
			set
			{
				// Each assignment recomputes UND and MTS at once from the current sizes,
				// Quantidade and Perfil_Nome.
				this.myCrpgmp_tag_unidade = value;
				this.Calcular_Unidades();
			}
		}

		/// <summary>
		/// Valor do Campo UND
		/// </summary>
		public decimal UND { get; set; }

		/// <summary>
		/// Valor do Campo MTS
		/// </summary>
		public decimal MTS { get; set; }

		private void Calcular_Unidades()
		{
            decimal f;
            // Same f rule as in the Crpgmp_ID setter, evaluated again here.
            if ((Util_FenbeVo.Pegar_Filial_Pedido() != "001") && ((this.Perfil_Nome == "Porta Automática") || (this.Perfil_Nome == "Porta Automática duas Chapas")))
            {
                f = (decimal)0.078;
            }
            else
            {
                f = (decimal)0.083;
            }
            // Math.Round without a mode rounds decimal midpoints to even. CHAPA_1_MAN with height
            // 2.45 gives 24.5, stored as 24; CHAPA_1 with height 3.0 gives 40. A tag matching no
            // case leaves UND and MTS unchanged.
            if (this.myCrpgmp_tag_unidade == "CHAPA_1")
			{
				this.UND = Math.Round((this.Altura_01 / (decimal)0.075), 0);
				this.MTS = this.Comprimento_01 + this.Comprimento_02;
			}
			else if (this.myCrpgmp_tag_unidade == "CHAPA_1_AUTO")
			{
				this.UND = Math.Round((this.Altura_01 / f), 0);
				this.MTS = this.Comprimento_01 ;
			}
			else if (this.myCrpgmp_tag_unidade == "CHAPA_1_MAN")
			{
				this.UND = Math.Round((this.Altura_01 / (decimal)0.1), 0);
				this.MTS = this.Comprimento_01;
			}
			else if (this.myCrpgmp_tag_unidade == "CHAPA_2")
			{
				this.UND = Math.Round((this.Altura_02 / (decimal)0.078), 0);
				this.MTS = this.Comprimento_01 + this.Comprimento_02;
			}
			else if (this.myCrpgmp_tag_unidade == "CHAPA_2_AUTO")
			{
				this.UND = Math.Round((this.Altura_02 / f), 0);
				this.MTS = this.Comprimento_01 ;
			}
			else if (this.myCrpgmp_tag_unidade == "CHAPA_2_MAN")
			{
				this.UND = Math.Round((this.Altura_02 / (decimal)0.1), 0);
				this.MTS = this.Comprimento_02 ;
			}
			else if (this.myCrpgmp_tag_unidade == "CHAPA_AUTO")
			{
				this.UND = Math.Round(((this.Altura_01 + this.Altura_02) / f), 0);
				this.MTS = this.Comprimento_01 ;
			}
			else if (this.myCrpgmp_tag_unidade == "GUIA")
			{
				// GUIA uses the same MANUAL/DUAS profile test as the quantity rule, so MTS is half
				// that quantity.
				this.UND = 2;
				if (this.Perfil_Nome.ToUpper().Contains("MANUAL") && this.Perfil_Nome.ToUpper().Contains("DUAS"))
					this.MTS = this.Altura_01;
				else
					this.MTS = this.Altura_01 + this.Altura_02;
			}
			else if (this.myCrpgmp_tag_unidade == "BORRACHA_GUIA")
			{
				this.UND = 1;
				this.MTS = (this.Altura_01 + this.Altura_02) * 4;
			}
			else if (this.myCrpgmp_tag_unidade == "QUANTIDADE")
			{
				// QUANTIDADE and FITA copy Quantidade as it stands when the tag is assigned.
				this.UND = this.Quantidade;
				this.MTS = 0;
			}
			else if (this.myCrpgmp_tag_unidade == "FITA")
			{
				this.UND = decimal.One;
				this.MTS = this.Quantidade;
			}
			else if (this.myCrpgmp_tag_unidade == "EIXO_1")
			{
				this.UND = decimal.One;
				this.MTS = this.Comprimento_01;
			}
			else if (this.myCrpgmp_tag_unidade == "EIXO_2")
			{
				this.UND = decimal.One;
				this.MTS = this.Comprimento_02;
			}
			else if (this.myCrpgmp_tag_unidade == "EIXO")
			{
				this.UND = decimal.One;
				this.MTS = this.Comprimento_01;
			}
			else if (this.myCrpgmp_tag_unidade == "PINTURA")
			{
				this.UND = decimal.One;
				this.MTS = this.M2_01 + this.M2_02;
			}
			else if (this.myCrpgmp_tag_unidade == "TRAVA_LAMINA")
			{
				// Truncated, not rounded, just like the TRAVA_LAMINA quantity, so both give the
				// same count, e.g. 36 for heights 2.0 + 1.0 with f 0.083.
				this.UND = Math.Truncate((this.Altura_01 + this.Altura_02) / f);
				this.MTS = decimal.Zero;
			}
		}
}
}
