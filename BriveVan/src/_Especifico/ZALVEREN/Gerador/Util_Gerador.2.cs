/*
 * Generates finished belt products from a chosen raw material and its dimensions. Each
 * Gerar_Produto_* method fills the placeholders of a code and description template, then looks for
 * an existing product by code prefix and description, plus a TAG for the two Transporte kinds; it
 * updates that product or creates one with a zero-padded sequence number. In one transaction it
 * saves the product, rebuilds its technical sheet from the definition's raw-material items and
 * records a row in ZALVEREN_Gerador_Produto, then commits. Replacement cost and price slots 1 and
 * 4 are written after the commit. The Definicao_* objects are changed in place: closure data and
 * computed quantities are written into them before the TAG and technical text are built from them.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
	/// <summary>
	/// Static entry points and helper types for the product generator, split into regions by belt
	/// kind; the nested Definicao_* classes are plain carriers that the Gerar_Produto_* methods
	/// read and also write back into.
	/// </summary>
	public class Util_Gerador
	{
		#region Definicoes

		/// <summary>
		/// Kind of generated product; _Registrar_Criacao stores the numeric value (cast to Int16)
		/// in bkgerador_tipo, so renumbering a member would change how rows already stored in that
		/// table are read.
		/// </summary>
		public enum eTipo
		{
			Alreraizada = 0,
			Transmissao = 1,
			Transporte = 2,
			Correia_Redonda = 3,
			Alreraizada_OE = 4,
			Transporte_Borracha = 5
		}

		/// <summary>
		/// Result object with which a generator step tells its caller what to do next and how to
		/// set up the wizard buttons; the defaults describe a step that does nothing, shows both
		/// buttons and labels the forward one "Próximo".
		/// </summary>
		public class Util_Retorno
		{
			/// <summary>
			/// Ignorar is the default, so a result that never sets Acao asks the caller to take no
			/// action.
			/// </summary>
			public enum eAcao
			{
				Ignorar = 0,
				Avancar_ou_Retroceder = 1,
				Encerrar = 2
			}

			public eAcao Acao { get; set; } = eAcao.Ignorar;

			/// <summary>
			/// Starts null; a step that needs a new screen is expected to set it, and nothing in
			/// this class checks that it has.
			/// </summary>
			public UserControl UserControl { get; set; } = null;

			public bool Botao_Proximo_Visivel { get; set; } = true;

			public string Botao_Proximo_Text { get; set; } = "Próximo";

			public bool Botao_Anterior_Visivel { get; set; } = true;

			/// <summary>
			/// Starts null and is only meaningful when a step has produced or chosen a product.
			/// </summary>
			public clsProduto Produto { get; set; } = null;
		}

		/// <summary>
		/// One raw-material line of a definition: the product plus dimensions and flags for each
		/// accessory kind (grampo, sanfona, guia, talisca). The Eh_* flags are what the Pegar_MP_*
		/// and Excluir_MP_* lookups test, and the Gerar_Produto_* methods overwrite Quantidade with
		/// derived values before the item is copied into the technical sheet.
		/// </summary>
		public class Util_MP_Item
		{
			public clsProduto Produto { get; set; }

			private decimal rQuantidade = 0;
			
			/// <summary>
			/// Meaning depends on the belt kind: Gerar_Produto_* recomputes it as an area, a
			/// length, a rounded-up count or an accessory length, and for talisca it is read as a
			/// count and then replaced by a length.
			/// </summary>
			public decimal Quantidade { 
				get { return rQuantidade; } 
				set 
				{ 
					rQuantidade = value;
				} 
			}
			
			private decimal rComprimento = 0;
			
			/// <summary>
			/// Read by every generator as the first dimension of the belt and inserted as [COMP]
			/// into codes and descriptions; the technical description labels it in MM.
			/// </summary>
			public decimal Comprimento { 
				get { return rComprimento; } 
				set 
				{ 
					rComprimento = value;
				} 
			}
			
			private decimal rLargura = 0;
			
			/// <summary>
			/// Second dimension, inserted as [LARG]; it also drives the per-millimetre closure
			/// surcharge and the band lookups in the price calculations.
			/// </summary>
			public decimal Largura { 
				get { return rLargura; } 
				set 
				{ 
					rLargura = value;
				} 
			}
			
			/// <summary>
			/// Marks the item that Pegar_MP_Grampo returns; when several items carry the flag only
			/// the first in list order is used.
			/// </summary>
			public bool Eh_Grampo{ get; set; } = false;

			public bool Eh_Sanfona { get; set; } = false;

			/// <summary>
			/// Counts as one sanfona piece in the quantity formula; also printed in the TAG and the
			/// technical description with its own recuo.
			/// </summary>
			public bool Sanfona_Esquerda{ get; set; } = false;
			
			private decimal rSanfona_Esquerda_Recuo = 0;
			
			public decimal Sanfona_Esquerda_Recuo { 
				get { return rSanfona_Esquerda_Recuo; } 
				set 
				{ 
					rSanfona_Esquerda_Recuo = value;
				} 
			}

			public bool Sanfona_Direita{ get; set; } = false;
			
			private decimal rSanfona_Direita_Recuo = 0;
			
			public decimal Sanfona_Direita_Recuo { 
				get { return rSanfona_Direita_Recuo; } 
				set 
				{ 
					rSanfona_Direita_Recuo = value;
				} 
			}
			
			private decimal rSanfona_Medida_da_Base = 0;
			
			/// <summary>
			/// Only printed in the technical description as MEDIDA BASE; no calculation here reads
			/// it.
			/// </summary>
			public decimal Sanfona_Medida_da_Base { 
				get { return rSanfona_Medida_da_Base; } 
				set 
				{ 
					rSanfona_Medida_da_Base = value;
				} 
			}
			
			/// <summary>
			/// Marks the item returned by Pegar_MP_Guia; each of the six position flags below adds
			/// one piece to the guia length computed in Gerar_Produto_Transporte.
			/// </summary>
			public bool Eh_Guia{ get; set; } = false;
			
			private decimal rGuia_Medida_da_Base = 0;
			
			/// <summary>
			/// Printed as MEDIDA BASE in the technical description only.
			/// </summary>
			public decimal Guia_Medida_da_Base { 
				get { return rGuia_Medida_da_Base; } 
				set 
				{ 
					rGuia_Medida_da_Base = value;
				} 
			}

			public bool Guia_Inferior_Esquerda{ get; set; } = false;

			/// <summary>
			/// A centre position carries no recuo, unlike the left and right positions.
			/// </summary>
			public bool Guia_Inferior_Centro { get; set; } = false;
			
			private decimal rGuia_Inferior_Esquerda_Recuo = 0;
			
			public decimal Guia_Inferior_Esquerda_Recuo { 
				get { return rGuia_Inferior_Esquerda_Recuo; } 
				set 
				{ 
					rGuia_Inferior_Esquerda_Recuo = value;
				} 
			}

			public bool Guia_Inferior_Direita{ get; set; } = false;
			
			private decimal rGuia_Inferior_Direita_Recuo = 0;
			
			public decimal Guia_Inferior_Direita_Recuo { 
				get { return rGuia_Inferior_Direita_Recuo; } 
				set 
				{ 
					rGuia_Inferior_Direita_Recuo = value;
				} 
			}

			public bool Guia_Superior_Esquerda{ get; set; } = false;

			public bool Guia_Superior_Centro { get; set; } = false;
			
			private decimal rGuia_Superior_Esquerda_Recuo = 0;
			
			public decimal Guia_Superior_Esquerda_Recuo { 
				get { return rGuia_Superior_Esquerda_Recuo; } 
				set 
				{ 
					rGuia_Superior_Esquerda_Recuo = value;
				} 
			}

			public bool Guia_Superior_Direita{ get; set; } = false;
			
			private decimal rGuia_Superior_Direita_Recuo = 0;
			
			public decimal Guia_Superior_Direita_Recuo { 
				get { return rGuia_Superior_Direita_Recuo; } 
				set 
				{ 
					rGuia_Superior_Direita_Recuo = value;
				} 
			}

			/// <summary>
			/// Marks the item returned by Pegar_MP_Talisca; its Padrao_ID must be non-blank for the
			/// talisca block to appear in the technical description.
			/// </summary>
			public bool Eh_Talisca { get; set; } = false;
			
			/// <summary>
			/// Identifier looked up in ZALVEREN_Padrao_Talisca to print the pattern name; defaults
			/// to an empty string, not null, so the blank check in the technical description works
			/// without a null guard.
			/// </summary>
			public string Padrao_ID { get; set; } = string.Empty;
			
			private decimal rTalisca_Quantidade = 0;
			
			/// <summary>
			/// Count of taliscas used directly by the Transporte price formula, unlike Quantidade,
			/// which Gerar_Produto_Transporte turns into a length.
			/// </summary>
			public decimal Talisca_Quantidade { 
				get { return rTalisca_Quantidade; } 
				set 
				{ 
					rTalisca_Quantidade = value;
				} 
			}
			
			private decimal rTalisca_Tamanho = 0;
			
			/// <summary>
			/// Length of one talisca; Gerar_Produto_Transporte multiplies Quantidade by it and
			/// divides by 1000, and the price formula divides it by 1000 as well.
			/// </summary>
			public decimal Talisca_Tamanho { 
				get { return rTalisca_Tamanho; } 
				set 
				{ 
					rTalisca_Tamanho = value;
				} 
			}
			
			private decimal rTalisca_Passo = 0;
			
			/// <summary>
			/// Only printed in the technical description.
			/// </summary>
			public decimal Talisca_Passo { 
				get { return rTalisca_Passo; } 
				set 
				{ 
					rTalisca_Passo = value;
				} 
			}
			
			private decimal rTalisca_Esquerda_Recuo = 0;
			
			public decimal Talisca_Esquerda_Recuo { 
				get { return rTalisca_Esquerda_Recuo; } 
				set 
				{ 
					rTalisca_Esquerda_Recuo = value;
				} 
			}
			
			private decimal rTalisca_Direita_Recuo = 0;
			
			public decimal Talisca_Direita_Recuo { 
				get { return rTalisca_Direita_Recuo; } 
				set 
				{ 
					rTalisca_Direita_Recuo = value;
				} 
			}

			/// <summary>
			/// Printed in the technical description only when it is not blank.
			/// </summary>
			public string Talisca_Observacoes { get; set; } = string.Empty;
		}

		/// <summary>
		/// Definition shared by the Alreraizada and Conjugada generators: a code template that is
		/// cut at its SEQ( marker, a description template with [LARG] and [DESC_MP], a unit ID and
		/// a single raw material.
		/// </summary>
		public class Definicao_Alreraizada
		{
			public string Codigo { get; set; }

			public string Descricao { get; set; }

			/// <summary>
			/// Used as the unit-of-measure ID of the generated product by Gerar_Produto_Alreraizada
			/// only; the Conjugada generator always sets "PC".
			/// </summary>
			public string UN { get; set; }

			public string Familia { get; set; }

			public Util_MP_Item Materia_Prima { get; set; }
		}

		/// <summary>
		/// Definition for Transmissao belts: one raw material plus the chosen closure type; the
		/// Sigla, Nome and Adicional fields are filled by Gerar_Produto_Transmissao from the
		/// database, not by the caller.
		/// </summary>
		public class Definicao_Transmissao
		{
			public string Codigo { get; set; }

			public string Descricao { get; set; }

			public string UN { get; set; }

			public string Tipo_Fechamento_ID { get; set; }

			private decimal rTipo_Fechamento_Adicional_Comprimento = 0;
			
			public decimal Tipo_Fechamento_Adicional_Comprimento { 
				get { return rTipo_Fechamento_Adicional_Comprimento; } 
				set 
				{ 
					rTipo_Fechamento_Adicional_Comprimento = value;
				} 
			}

			public string Tipo_Fechamento_Nome { get; set; }

			public string Tipo_Fechamento_Sigla { get; set; }

			public Util_MP_Item Materia_Prima { get; set; }

			/// <summary>
			/// Always returns an empty string, so every Transmissao product is registered with an
			/// empty TAG and the product lookup relies only on code prefix and description.
			/// </summary>
			public string Pegar_TAG()
			{
				return string.Empty;
			}
			/// <summary>
			/// Builds the technical text as the given description followed by two indented lines
			/// with the closure sigla and name and the extra length; a null description becomes an
			/// empty first line. The connection argument is not used here, and the closure fields
			/// must already have been filled by Gerar_Produto_Transmissao or they print empty and
			/// 0.
			/// </summary>
			public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao, string sDescricao)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				sb.AppendLine(sDescricao ?? "");
				sb.AppendLine("    TIPO DE FECHAMENTO    : " + this.Tipo_Fechamento_Sigla + " - " + this.Tipo_Fechamento_Nome);
				// Example: an extra length of 150 gives "    ADICIONAL COMPRIMENTO : 150 MM"; the
				// decimal is formatted without a format string, so its scale and the current
				// culture decide how it looks.
				sb.AppendLine("    ADICIONAL COMPRIMENTO : " + string.Format("{0} MM", this.Tipo_Fechamento_Adicional_Comprimento));

				return sb.ToString();
			}
		}

		/// <summary>
		/// Definition for round belts: one raw material and a closure ID; no closure details are
		/// stored back on this class.
		/// </summary>
		public class Definicao_Redonda
		{
			public string Codigo { get; set; }

			public string Descricao { get; set; }

			public string UN { get; set; }

			public string Tipo_Fechamento_ID { get; set; }

			public Util_MP_Item Materia_Prima { get; set; }

			/// <summary>
			/// Always empty, so Gerar_Produto_Redonda registers every round belt with an empty TAG.
			/// </summary>
			public string Pegar_TAG()
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Same shape and behaviour as Definicao_Transmissao, used by Gerar_Produto_Alreraizada_OE,
		/// which fills the closure fields from the database before calling Pegar_Descricao_Tecnica.
		/// </summary>
		public class Definicao_Alreraizada_OE
		{
			public string Codigo { get; set; }

			public string Descricao { get; set; }

			public string UN { get; set; }

			public string Tipo_Fechamento_ID { get; set; }

			private decimal rTipo_Fechamento_Adicional_Comprimento = 0;
			
			public decimal Tipo_Fechamento_Adicional_Comprimento { 
				get { return rTipo_Fechamento_Adicional_Comprimento; } 
				set 
				{ 
					rTipo_Fechamento_Adicional_Comprimento = value;
				} 
			}

			public string Tipo_Fechamento_Nome { get; set; }

			public string Tipo_Fechamento_Sigla { get; set; }

			public Util_MP_Item Materia_Prima { get; set; }

			public string Pegar_TAG()
			{
				return string.Empty;
			}
			/// <summary>
			/// Returns the given description and then the closure and extra-length lines; the
			/// layout matches the Transmissao version apart from the spacing in the closure label.
			/// </summary>
			public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao, string sDescricao)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				sb.AppendLine(sDescricao ?? "");
				sb.AppendLine("    TIPO DE FECHAMENTO : " + this.Tipo_Fechamento_Sigla + " - " + this.Tipo_Fechamento_Nome);
				sb.AppendLine("    ADICIONAL COMPRIMENTO : " + string.Format("{0} MM", this.Tipo_Fechamento_Adicional_Comprimento));

				return sb.ToString();
			}
		}

		/// <summary>
		/// Definition for conveyor belts: a list of raw-material items where index 0 is the main
		/// belt material and the others are accessories found by their Eh_* flags. Every method
		/// that builds text or codes reads Materias_Prima[0] without checking, so the list must
		/// hold at least the main item.
		/// </summary>
		public class Definicao_Transporte
		{
			public string Codigo { get; set; }

			public string Descricao { get; set; }

			public string Tipo_Fechamento_ID { get; set; }

			public string Tipo_Fechamento_Sigla { get; set; }

			public string Tipo_Fechamento_Nome { get; set; }

			private decimal rTipo_Fechamento_Adicional_Comprimento = 0;
			
			public decimal Tipo_Fechamento_Adicional_Comprimento { 
				get { return rTipo_Fechamento_Adicional_Comprimento; } 
				set 
				{ 
					rTipo_Fechamento_Adicional_Comprimento = value;
				} 
			}

			public string Observacoes_Fabricacao { get; set; }

			/// <summary>
			/// Starts as an empty list; the main material must be added first because position 0 is
			/// treated as the belt itself.
			/// </summary>
			public List<Util_MP_Item> Materias_Prima { get; set; } = new List<Util_MP_Item>();

			/// <summary>
			/// Linear scan that returns the first item flagged Eh_Grampo, or null when none is
			/// flagged; the other Pegar_MP_* methods follow the same pattern with their own flag.
			/// </summary>
			public Util_MP_Item Pegar_MP_Grampo()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Grampo == true)
					{
						item = item1;

						break;
					}
				}

				return item;
			}

			/// <summary>
			/// Removes only the first item flagged Eh_Grampo; with no such item the list is left
			/// unchanged. The item is found first and removed after the loop, because removing
			/// during the foreach would invalidate the enumerator.
			/// </summary>
			public void Excluir_MP_Grampo()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Grampo == true)
					{
						item = item1;

						break;
					}
				}

				if (item != null)
				{
					this.Materias_Prima.Remove(item);
				}
			}

			/// <summary>
			/// Returns the first item flagged Eh_Guia, or null.
			/// </summary>
			public Util_MP_Item Pegar_MP_Guia()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Guia == true)
					{
						item = item1;

						break;
					}
				}

				return item;
			}

			/// <summary>
			/// Removes the first guia item, if any.
			/// </summary>
			public void Excluir_MP_Guia()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Guia == true)
					{
						item = item1;

						break;
					}
				}

				if (item != null)
				{
					this.Materias_Prima.Remove(item);
				}
			}

			/// <summary>
			/// Returns the first item flagged Eh_Sanfona, or null.
			/// </summary>
			public Util_MP_Item Pegar_MP_Sanfona()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Sanfona == true)
					{
						item = item1;

						break;
					}
				}

				return item;
			}

			/// <summary>
			/// Removes the first sanfona item, if any.
			/// </summary>
			public void Excluir_MP_Sanfona()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Sanfona == true)
					{
						item = item1;

						break;
					}
				}

				if (item != null)
				{
					this.Materias_Prima.Remove(item);
				}
			}

			/// <summary>
			/// Returns the first item flagged Eh_Talisca, or null.
			/// </summary>
			public Util_MP_Item Pegar_MP_Talisca()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Talisca == true)
					{
						item = item1;

						break;
					}
				}

				return item;
			}

			/// <summary>
			/// Removes the first talisca item, if any.
			/// </summary>
			public void Excluir_MP_Talisca()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Talisca == true)
					{
						item = item1;

						break;
					}
				}

				if (item != null)
				{
					this.Materias_Prima.Remove(item);
				}
			}

			/// <summary>
			/// True when a guia, sanfona or talisca item is present; a grampo alone does not count.
			/// Gerar_Produto_Transporte uses it to append " COM ACESSÓRIOS" to the description,
			/// which also changes the exact description used to find an existing product.
			/// </summary>
			public bool Possui_Acessorios
			{
				get
				{
					bool retorno = false;

					if (this.Pegar_MP_Guia() != null) { retorno = true; }
					if (this.Pegar_MP_Sanfona() != null) { retorno = true; }
					if (this.Pegar_MP_Talisca() != null) { retorno = true; }

					return retorno;
				}
			}

			/// <summary>
			/// Builds a pipe-separated fingerprint of the configuration: main material code,
			/// length, width and closure ID, then one section per accessory, or a SEM* marker when
			/// it is absent. Gerar_Produto_Transporte compares it for exact equality with
			/// bkgerador_tag, so any change to its order, wording or number formatting stops
			/// earlier products from being matched and new ones get created instead.
			/// </summary>
			public string Pegar_TAG()
			{
				// Codigo_Resumido is formatted with N0, so it uses the current culture's group
				// separator, and the same number can give different text on machines with other
				// culture settings.
				string resultado = this.Materias_Prima[0].Produto.Codigo_Resumido.ToString("N0") + "|";

				// Decimals are concatenated with their default ToString, so their scale matters:
				// 2000 and 2000.0 produce different TAGs.
				resultado += this.Materias_Prima[0].Comprimento + "|";
				resultado += this.Materias_Prima[0].Largura + "|";
				resultado += this.Tipo_Fechamento_ID + "|";
				// The grampo section holds the product code and the quantity as entered, since no
				// generator recalculates grampo quantities.
				Util_MP_Item grampo = this.Pegar_MP_Grampo();

				if (grampo != null)
				{
					resultado += "GRAMPO" + grampo.Produto.Codigo_Resumido.ToString("N0") + "|";
					resultado += grampo.Quantidade + "|";
				}
				else
				{
					resultado += "SEMGRAMPO" + "|";
				}

				Util_MP_Item mp_guia = this.Pegar_MP_Guia();

				if (mp_guia != null)
				{
					resultado += "GUIA" + mp_guia.Produto.Codigo_Resumido.ToString("N0") + "|";
					resultado += mp_guia.Quantidade + "|";
					// Booleans are written as "True" or "False", and every guia flag and recuo is
					// included even when the position is off, so an unused recuo value still
					// changes the TAG.
					resultado += mp_guia.Guia_Inferior_Direita + "|";
					resultado += mp_guia.Guia_Inferior_Direita_Recuo + "|";
					resultado += mp_guia.Guia_Inferior_Esquerda + "|";
					resultado += mp_guia.Guia_Inferior_Esquerda_Recuo + "|";
					resultado += mp_guia.Guia_Superior_Direita + "|";
					resultado += mp_guia.Guia_Superior_Direita_Recuo + "|";
					resultado += mp_guia.Guia_Superior_Esquerda + "|";
					resultado += mp_guia.Guia_Superior_Esquerda_Recuo + "|";
					resultado += mp_guia.Guia_Inferior_Centro + "|";
					resultado += mp_guia.Guia_Superior_Centro + "|";
				}
				else
				{
					resultado += "SEMGUIA" + "|";
				}

				// The sanfona quantity written here is the one computed in
				// Gerar_Produto_Transporte, which runs before this method is called, so the TAG
				// follows the computed length and not the value typed by the user.
				Util_MP_Item mp_sanfona = this.Pegar_MP_Sanfona();

				if (mp_sanfona != null)
				{
					resultado += "SANFONA" + mp_sanfona.Produto.Codigo_Resumido.ToString("N0") + "|";
					resultado += mp_sanfona.Quantidade + "|";
					resultado += mp_sanfona.Sanfona_Esquerda + "|";
					resultado += mp_sanfona.Sanfona_Esquerda_Recuo + "|";
					resultado += mp_sanfona.Sanfona_Direita + "|";
					resultado += mp_sanfona.Sanfona_Direita_Recuo + "|";
				}
				else
				{
					resultado += "SEMSANFONA" + "|";
				}

				Util_MP_Item mp_talisca = this.Pegar_MP_Talisca();

				if (mp_talisca != null)
				{
					// The talisca section writes Quantidade, which by the time the TAG is built
					// already holds the derived length, together with the pattern ID, size and
					// both recuos; Talisca_Passo and Talisca_Quantidade are not part of it.
					resultado += "TALISCA" + mp_talisca.Produto.Codigo_Resumido.ToString("N0") + "|";
					resultado += mp_talisca.Padrao_ID + "|";
					resultado += mp_talisca.Quantidade + "|";
					resultado += mp_talisca.Talisca_Tamanho + "|";
					resultado += mp_talisca.Talisca_Esquerda_Recuo + "|";
					resultado += mp_talisca.Talisca_Direita_Recuo + "|";
				}
				else
				{
					resultado += "SEMTALISCA" + "|";
				}

				return resultado;
			}
			/// <summary>
			/// Builds a production checklist: each line starts with "(  )" as a box to tick,
			/// followed by the measured dimensions with blanks for the real values, the base
			/// product, the closure and one block per accessory present. It reads the closure
			/// fields from this object, so Gerar_Produto_Transporte sets them before calling it.
			/// </summary>
			public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				// Dimensions are printed with N0, so fractional millimetres are rounded in the
				// heading and checklist lines, while the TAG keeps the full decimal.
				sb.AppendLine("CORREIA TRANSPORTADORA " + this.Materias_Prima[0].Comprimento.ToString("N0") + " X " + this.Materias_Prima[0].Largura.ToString("N0"));
				sb.AppendLine("(  )     COMPRIMENTO : " + this.Materias_Prima[0].Comprimento.ToString("N0") + " MM | REAL: ___________________");
				sb.AppendLine("(  )     LARGURA     : " + this.Materias_Prima[0].Largura.ToString("N0") + " MM | REAL: ___________________");
				sb.AppendLine("(  ) PRODUTO BASE          : " + this.Materias_Prima[0].Produto.Codigo + " - " + this.Materias_Prima[0].Produto.Descricao);
				sb.AppendLine(string.Format("(  ) TIPO DE FECHAMENTO    : {0} - {1} - ADICIONAL COMPRIMENTO : {2} MM", this.Tipo_Fechamento_Sigla, this.Tipo_Fechamento_Nome, this.Tipo_Fechamento_Adicional_Comprimento));

				Util_MP_Item mp_grampo = this.Pegar_MP_Grampo();

				if (mp_grampo != null)
				{
					sb.AppendLine("(  ) APLICAÇÃO DE GRAMPO   : " + mp_grampo.Produto.Codigo + " - " + mp_grampo.Produto.Descricao);
				}

				Util_MP_Item mp_guia = this.Pegar_MP_Guia();

				if (mp_guia != null)
				{
					sb.AppendLine("(  ) APLICAÇÃO DE GUIA     : " + mp_guia.Produto.Codigo + " - " + mp_guia.Produto.Descricao);
					sb.AppendLine(string.Format("(  )     MEDIDA BASE  : {0} MM", mp_guia.Guia_Medida_da_Base));
					// Each guia position line is written only when its flag is set, which makes
					// the NÃO branch of the inner conditional unreachable here; the sanfona lines
					// below are written whether or not their flags are set.
					if (mp_guia.Guia_Superior_Esquerda == true) sb.AppendLine("(  )     SUPERIOR ESQUERDO : " + (mp_guia.Guia_Superior_Esquerda == true ? string.Format("SIM - RECUO: {0} MM", mp_guia.Guia_Superior_Esquerda_Recuo) : "NÃO"));
					if (mp_guia.Guia_Superior_Centro == true) sb.AppendLine("(  )     SUPERIOR CENTRO   : " + (mp_guia.Guia_Superior_Centro == true ? "SIM" : "NÃO"));
					if (mp_guia.Guia_Superior_Direita == true) sb.AppendLine("(  )     SUPERIOR DIREITO  : " + (mp_guia.Guia_Superior_Direita == true ? string.Format("SIM - RECUO: {0} MM", mp_guia.Guia_Superior_Direita_Recuo) : "NÃO"));
					if (mp_guia.Guia_Inferior_Esquerda == true) sb.AppendLine("(  )     INFERIOR ESQUERDO : " + (mp_guia.Guia_Inferior_Esquerda == true ? string.Format("SIM - RECUO: {0} MM", mp_guia.Guia_Inferior_Esquerda_Recuo) : "NÃO"));
					if (mp_guia.Guia_Inferior_Centro == true) sb.AppendLine("(  )     INFERIOR CENTRO   : " + (mp_guia.Guia_Inferior_Centro == true ? "SIM" : "NÃO"));
					if (mp_guia.Guia_Inferior_Direita == true) sb.AppendLine("(  )     INFERIOR DIREITO  : " + (mp_guia.Guia_Inferior_Direita == true ? string.Format("SIM - RECUO: {0} MM", mp_guia.Guia_Inferior_Direita_Recuo) : "NÃO"));
				}

				Util_MP_Item mp_sanfona = this.Pegar_MP_Sanfona();

				if (mp_sanfona != null)
				{
					sb.AppendLine("(  ) APLICAÇÃO DE SANFONA  : " + mp_sanfona.Produto.Codigo + " - " + mp_sanfona.Produto.Descricao);
					sb.AppendLine(string.Format("(  )     MEDIDA BASE  : {0} MM", mp_sanfona.Sanfona_Medida_da_Base));
					sb.AppendLine("(  )     SUPERIOR ESQUERDO : " + (mp_sanfona.Sanfona_Esquerda == true ? string.Format("SIM - RECUO: {0} MM", mp_sanfona.Sanfona_Esquerda_Recuo) : "NÃO"));
					sb.AppendLine("(  )     SUPERIOR DIREITO  : " + (mp_sanfona.Sanfona_Direita == true ? string.Format("SIM - RECUO: {0} MM", mp_sanfona.Sanfona_Direita_Recuo) : "NÃO"));
				}

				Util_MP_Item mp_talisca = this.Pegar_MP_Talisca();

				// A talisca item with a blank Padrao_ID is left out of the text entirely, even
				// though it still takes part in the TAG and the price.
				if (mp_talisca != null && !mp_talisca.Padrao_ID.IsNullOrWhiteSpace())
				{
					sb.AppendLine("(  ) APLICAÇÃO DE TASLISCA : " + mp_talisca.Produto.Codigo + " - " + mp_talisca.Produto.Descricao);
					// Looks up the pattern name through the connection for each call; the ID has
					// its quotes doubled by _Texto_SQL before being embedded in the SELECT.
					sb.AppendLine(string.Format("(  )     PADRÃO DE APLICAÇÃO : {0}", objConexao.Pegar_Campo("SELECT bkpdtl_nome FROM ZALVEREN_Padrao_Talisca WHERE bkpdtl_id = '" + _Texto_SQL(mp_talisca.Padrao_ID) + "'")));
					sb.AppendLine(string.Format("(  )     TAMANHO : {0} MM", mp_talisca.Talisca_Tamanho));
					sb.AppendLine(string.Format("(  )     PASSO : {0}", mp_talisca.Talisca_Passo));
					sb.AppendLine(string.Format("(  )     QUANTIDADE : {0}", mp_talisca.Talisca_Quantidade));
					sb.AppendLine(string.Format("(  )     ESQUERDO RECUO : {0} MM", mp_talisca.Talisca_Esquerda_Recuo));
					sb.AppendLine(string.Format("(  )     DIREITO  RECUO : {0} MM", mp_talisca.Talisca_Direita_Recuo));
					if (!mp_talisca.Talisca_Observacoes.IsNullOrWhiteSpace()) sb.AppendLine("(  )    OBSERVAÇOES : " + mp_talisca.Talisca_Observacoes);
				}

				// Fabrication notes are added last, framed with "**", and only when they are not
				// blank.
				if (!this.Observacoes_Fabricacao.IsNullOrWhiteSpace())
				{
					sb.AppendLine("(  ) ** " + this.Observacoes_Fabricacao + " **");
				}

				return sb.ToString();
			}
		}

		/// <summary>
		/// Definition for rubber conveyor belts: the same layout as Definicao_Transporte, but only
		/// grampo and sanfona accessories are handled, and index 0 of Materias_Prima is again the
		/// main belt material.
		/// </summary>
		public class Definicao_Transporte_Borracha
		{
			public string Codigo { get; set; }

			public string Descricao { get; set; }

			public string Tipo_Fechamento_ID { get; set; }

			public string Tipo_Fechamento_Sigla { get; set; }

			public string Tipo_Fechamento_Nome { get; set; }

			private decimal rTipo_Fechamento_Adicional_Comprimento = 0;
			
			public decimal Tipo_Fechamento_Adicional_Comprimento { 
				get { return rTipo_Fechamento_Adicional_Comprimento; } 
				set 
				{ 
					rTipo_Fechamento_Adicional_Comprimento = value;
				} 
			}

			public string Observacoes_Fabricacao { get; set; }

			/// <summary>
			/// Starts empty; the main material must be at index 0, since the TAG, the technical
			/// text and the generator all read it without checking.
			/// </summary>
			public List<Util_MP_Item> Materias_Prima { get; set; } = new List<Util_MP_Item>();

			/// <summary>
			/// Returns the first grampo item or null, by the same scan as in Definicao_Transporte.
			/// </summary>
			public Util_MP_Item Pegar_MP_Grampo()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Grampo == true)
					{
						item = item1;

						break;
					}
				}

				return item;
			}

			/// <summary>
			/// Removes the first grampo item, if any.
			/// </summary>
			public void Excluir_MP_Grampo()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Grampo == true)
					{
						item = item1;

						break;
					}
				}

				if (item != null)
				{
					this.Materias_Prima.Remove(item);
				}
			}

			/// <summary>
			/// Returns the first sanfona item or null.
			/// </summary>
			public Util_MP_Item Pegar_MP_Sanfona()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Sanfona == true)
					{
						item = item1;

						break;
					}
				}

				return item;
			}

			/// <summary>
			/// Removes the first sanfona item, if any.
			/// </summary>
			public void Excluir_MP_Sanfona()
			{
				Util_MP_Item item = null;

				foreach (Util_MP_Item item1 in this.Materias_Prima)
				{
					if (item1.Eh_Sanfona == true)
					{
						item = item1;

						break;
					}
				}

				if (item != null)
				{
					this.Materias_Prima.Remove(item);
				}
			}

			/// <summary>
			/// Only a sanfona counts as an accessory for rubber belts; a grampo alone leaves this
			/// false and the description without " COM ACESSÓRIOS".
			/// </summary>
			public bool Possui_Acessorios
			{
				get
				{
					bool retorno = false;

					if (this.Pegar_MP_Sanfona() != null) { retorno = true; }

					return retorno;
				}
			}

			/// <summary>
			/// Same fingerprint format as the Transporte TAG, but without the guia and talisca
			/// sections, so a rubber belt TAG ends after the sanfona section.
			/// </summary>
			public string Pegar_TAG()
			{
				string resultado = this.Materias_Prima[0].Produto.Codigo_Resumido.ToString("N0") + "|";

				resultado += this.Materias_Prima[0].Comprimento + "|";
				resultado += this.Materias_Prima[0].Largura + "|";
				resultado += this.Tipo_Fechamento_ID + "|";
				Util_MP_Item grampo = this.Pegar_MP_Grampo();

				if (grampo != null)
				{
					resultado += "GRAMPO" + grampo.Produto.Codigo_Resumido.ToString("N0") + "|";
					resultado += grampo.Quantidade + "|";
				}
				else
				{
					resultado += "SEMGRAMPO" + "|";
				}

				Util_MP_Item mp_sanfona = this.Pegar_MP_Sanfona();

				if (mp_sanfona != null)
				{
					resultado += "SANFONA" + mp_sanfona.Produto.Codigo_Resumido.ToString("N0") + "|";
					resultado += mp_sanfona.Quantidade + "|";
					resultado += mp_sanfona.Sanfona_Esquerda + "|";
					resultado += mp_sanfona.Sanfona_Esquerda_Recuo + "|";
					resultado += mp_sanfona.Sanfona_Direita + "|";
					resultado += mp_sanfona.Sanfona_Direita_Recuo + "|";
				}
				else
				{
					resultado += "SEMSANFONA" + "|";
				}

				return resultado;
			}
			/// <summary>
			/// Checklist text like the Transporte version, limited to the grampo and sanfona blocks
			/// and the fabrication notes; the heading names the rubber belt kind.
			/// </summary>
			public string Pegar_Descricao_Tecnica(ConexaoSqlClient objConexao)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				sb.AppendLine("CORREIA TRANSPORTE BORRACHA " + this.Materias_Prima[0].Comprimento.ToString("N0") + " X " + this.Materias_Prima[0].Largura.ToString("N0"));
				sb.AppendLine("(  )     COMPRIMENTO : " + this.Materias_Prima[0].Comprimento.ToString("N0") + " MM | REAL: ___________________");
				sb.AppendLine("(  )     LARGURA     : " + this.Materias_Prima[0].Largura.ToString("N0") + " MM | REAL: ___________________");
				sb.AppendLine("(  ) PRODUTO BASE          : " + this.Materias_Prima[0].Produto.Codigo + " - " + this.Materias_Prima[0].Produto.Descricao);
				sb.AppendLine(string.Format("(  ) TIPO DE FECHAMENTO    : {0} - {1} - ADICIONAL COMPRIMENTO : {2} MM", this.Tipo_Fechamento_Sigla, this.Tipo_Fechamento_Nome, this.Tipo_Fechamento_Adicional_Comprimento));

				Util_MP_Item mp_grampo = this.Pegar_MP_Grampo();

				if (mp_grampo != null)
				{
					sb.AppendLine("(  ) APLICAÇÃO DE GRAMPO   : " + mp_grampo.Produto.Codigo + " - " + mp_grampo.Produto.Descricao);
				}

				Util_MP_Item mp_sanfona = this.Pegar_MP_Sanfona();

				if (mp_sanfona != null)
				{
					sb.AppendLine("(  ) APLICAÇÃO DE SANFONA  : " + mp_sanfona.Produto.Codigo + " - " + mp_sanfona.Produto.Descricao);
					sb.AppendLine(string.Format("(  )     MEDIDA BASE  : {0} MM", mp_sanfona.Sanfona_Medida_da_Base));
					sb.AppendLine("(  )     SUPERIOR ESQUERDO : " + (mp_sanfona.Sanfona_Esquerda == true ? string.Format("SIM - RECUO: {0} MM", mp_sanfona.Sanfona_Esquerda_Recuo) : "NÃO"));
					sb.AppendLine("(  )     SUPERIOR DIREITO  : " + (mp_sanfona.Sanfona_Direita == true ? string.Format("SIM - RECUO: {0} MM", mp_sanfona.Sanfona_Direita_Recuo) : "NÃO"));
				}

				if (!this.Observacoes_Fabricacao.IsNullOrWhiteSpace())
				{
					sb.AppendLine("(  ) ** " + this.Observacoes_Fabricacao + " **");
				}

				return sb.ToString();
			}
		}


		#endregion Definicoes


		#region Produto - Transporte Borracha

		/// <summary>
		/// Creates or updates a rubber conveyor belt product. It reads the closure data, computes
		/// the main and sanfona quantities in place on def, fills the templates, and looks for an
		/// existing product matching code prefix, description and TAG. It then saves the product,
		/// rebuilds its technical sheet from every item in Materias_Prima, registers the generation
		/// and commits, then updates cost and prices. objProduto is always assigned, even when an
		/// exception is thrown later in the method.
		/// </summary>
		public static void Gerar_Produto_Transporte_Borracha(ConexaoSqlClient objConexao, Definicao_Transporte_Borracha def, out clsProduto objProduto)
		{
			//
			// Pegar informações do tipo de fechamento.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// The LEFT JOIN is narrowed by the WHERE on bkmptf_prod_fkey, so a row comes back only
			// when the closure is linked to this raw material; with no row, Rows[0] throws before
			// anything has been saved.
			sb.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
			sb.Append("FROM ZALVEREN_Tipo_Fechamento ");
			sb.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
			sb.Append("WHERE bkfch_id = '" + _Texto_SQL(def.Tipo_Fechamento_ID) + "'");
			sb.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materias_Prima[0].Produto.Pkey) + "'");

			DataSet ds = objConexao.Carregar_DataSet(sb.ToString());
			string sSigla_Fechamento = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
			string sNome_Fechamento = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
			// A null bkmptf_adicao_comprimento comes back as DBNull, which Convert.ToDecimal
			// cannot convert, so the link row must carry a value.
			decimal dAdicional_Comprimento = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);

			def.Tipo_Fechamento_Sigla = sSigla_Fechamento;
			def.Tipo_Fechamento_Nome = sNome_Fechamento;
			def.Tipo_Fechamento_Adicional_Comprimento = dAdicional_Comprimento;

			// Main quantity is (length + closure extra) × width / 1,000,000, rounded to 3 places,
			// which gives square metres when the dimensions are millimetres as the technical text
			// labels them. Example: (2000 + 100) × 500 = 1,050,000, and dividing by 1,000,000
			// gives 1.050.
			def.Materias_Prima[0].Quantidade = Math.Round(((def.Materias_Prima[0].Comprimento + dAdicional_Comprimento) * def.Materias_Prima[0].Largura) / 1000000m, 3, MidpointRounding.AwayFromZero);

			//
			// Pegar variáveis da informação do produto.
			string sProduto_Descricao = def.Descricao;

			// The chained dot and comma removal runs over the whole description built so far, not
			// only over the inserted width, so any dot or comma in the template text before this
			// point is also removed. [DESC_MP] is replaced afterwards, so the material description
			// keeps its own punctuation.
			sProduto_Descricao = sProduto_Descricao.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[SIGLA_FECH]", sSigla_Fechamento);
			sProduto_Descricao = sProduto_Descricao.Replace("[NOME_FECH]", sNome_Fechamento);
			sProduto_Descricao = sProduto_Descricao.Replace("[DESC_MP]", def.Materias_Prima[0].Produto.Descricao);

			if (def.Possui_Acessorios == true)
			{
				sProduto_Descricao += " COM ACESSÓRIOS";
			}

			string sProduto_Codigo = def.Codigo;

			// In the code template the separators are stripped from the formatted number only,
			// e.g. width 1,200 becomes "1200", so the rest of the code template keeps its
			// characters.
			sProduto_Codigo = sProduto_Codigo.Replace("[COD_MP]", def.Materias_Prima[0].Produto.Codigo);
			sProduto_Codigo = sProduto_Codigo.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0").Replace(".", "").Replace(",", ""));
			sProduto_Codigo = sProduto_Codigo.Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0").Replace(".", "").Replace(",", ""));
			sProduto_Codigo = sProduto_Codigo.Replace("[SIGLA_FECH]", sSigla_Fechamento);
			sProduto_Codigo = sProduto_Codigo.Replace("[NOME_FECH]", sNome_Fechamento);

			string sProduto_Codigo_Esquerda = sProduto_Codigo;

			// Keeps the part of the filled code before the "SEQ(" marker; this prefix is used both
			// to find existing products with LIKE and to count them when numbering a new one.
			sProduto_Codigo_Esquerda = sProduto_Codigo_Esquerda.CALTARIX_Pegar_Esquerda(sProduto_Codigo_Esquerda.IndexOf("SEQ("));

			//
			// Dados do sanfona para acesso adiante ao salvar a ficha técnica.
			Util_MP_Item item_mp_sanfona = def.Pegar_MP_Sanfona();

			// Sanfona length is (belt length + 500) × number of sides chosen, divided by 1000 and
			// rounded to 3 places. Example: length 2000 with both sides gives 2500 × 2 = 5000,
			// which becomes 5.000; with neither side the quantity becomes 0.
			if (item_mp_sanfona != null)
			{
				decimal dComprimento_Base_Sanfona_Para_Calculo = 500m;
				int iTotal_Pecas_Sanfona = 0;

				if (item_mp_sanfona.Sanfona_Esquerda == true)
				{
					iTotal_Pecas_Sanfona += 1;
				}

				if (item_mp_sanfona.Sanfona_Direita == true)
				{
					iTotal_Pecas_Sanfona += 1;
				}

				item_mp_sanfona.Quantidade = (def.Materias_Prima[0].Comprimento + dComprimento_Base_Sanfona_Para_Calculo) * iTotal_Pecas_Sanfona;

				item_mp_sanfona.Quantidade = Math.Round(item_mp_sanfona.Quantidade / 1000m, 3, MidpointRounding.AwayFromZero);
			}

			//
			// Pegar TAG
			string sProduto_TAG = def.Pegar_TAG();

			//
			// Buscar produto.
			objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

			// Existing products are found through the generation table, so only products
			// registered by _Registrar_Criacao can match; the TAG must be computed after the
			// sanfona quantity, because the quantity is part of it.
			sb = new System.Text.StringBuilder();
			sb.Append("SELECT prod_pkey ");
			sb.Append("FROM ZALVEREN_Gerador_Produto ");
			sb.Append("INNER JOIN Product ON bkgerador_prod_fkey = prod_pkey ");
			sb.Append("WHERE");
			sb.Append("    prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%'");
			sb.Append("    AND prod_desc = '" + _Texto_SQL(sProduto_Descricao) + "'");
			sb.Append("    AND bkgerador_tag = '" + _Texto_SQL(sProduto_TAG) + "'");
			sb.Append("");
			DataSet dataSet = objConexao.Carregar_DataSet(sb.ToString());

			//Carregar o produto...
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				// When several rows match, the first one returned is reused; its code is not
				// changed, so an updated product keeps its earlier sequence number.
				objProduto.Pkey = dataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
				objProduto.Carregar();

				objProduto.Descricao = sProduto_Descricao;
				// The technical text is generated from def at this point, so it reflects the
				// closure and quantities filled in above.
				objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
				objProduto.Apelido = sProduto_Descricao;
				// Unit, manufacturer and SPED item type are fixed IDs, while family and every tax
				// field are copied from the main raw material, so the finished product inherits
				// the raw material's fiscal setup on every generation.
				objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materias_Prima[0].Produto.NCM;
				objProduto.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;

				// The transaction starts just before the product save and stays open through the
				// technical sheet and the generation record, so those writes commit together.
				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}
			else
			{
				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materias_Prima[0].Produto.NCM;
				objProduto.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;

				//Gerador do código sequencial...
				string sSQL_Verificar_Codigo = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%')";

				// The next number is the count of existing codes that start with the prefix, plus
				// 1. Example: 41 codes start with the prefix and the template contains SEQ(5), so
				// 42 is padded to "00042". If the template has no SEQ(4) to SEQ(8) marker, the
				// sequence part stays empty and the code is just the prefix.
				int iVerificar_Codigo = Convert.ToInt32(objConexao.Pegar_Campo(sSQL_Verificar_Codigo)) + 1;

				string sSequencia_Codigo = string.Empty;

				if (def.Codigo.IndexOf("SEQ(4)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(4);
				else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(5);
				else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(6);
				else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(7);
				else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(8);
				//---------------

				sProduto_Codigo = sProduto_Codigo_Esquerda + sSequencia_Codigo;

				objProduto.Codigo = sProduto_Codigo;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}

			//
			//Ficha técnica...
			clsProduto_Ficha_Tecnica objProduto_Ficha_Tecnica;

			// A product that already has a technical sheet keeps it but loses all its items, and
			// gets the current connection so the deletes run inside the open transaction;
			// otherwise a new non-phantom sheet is inserted and linked to the product.
			if (objProduto.Ficha_Tecnica != null)
			{
				objProduto_Ficha_Tecnica = objProduto.Ficha_Tecnica;
				objProduto_Ficha_Tecnica.Conexao = objConexao;
				objProduto_Ficha_Tecnica.Excluir_Itens();
			}
			else
			{
				objProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
				objProduto_Ficha_Tecnica.Fantasma = false;
				objProduto_Ficha_Tecnica.Inserir();

				objProduto.Associar_Ficha_Tecnica(objProduto_Ficha_Tecnica);
			}

			// Every item in Materias_Prima, including accessories with their computed quantities,
			// becomes one technical-sheet line; a grampo keeps the quantity the user entered.
			foreach (Util_MP_Item mp in def.Materias_Prima) { _Registrar_MP(objConexao, objProduto_Ficha_Tecnica, mp); }

			// Must run before Formar_Preco_Transporte_Borracha, which updates the memo column of
			// the row inserted here; without that row the update would match nothing.
			_Registrar_Criacao(objConexao, eTipo.Transporte_Borracha, objProduto, sProduto_TAG);

			objConexao.Transacao_Commit(false);

			//
			// Formar preço
			decimal dCusto_Reposicao = objProduto_Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();

			// Cost is read from the technical sheet after the commit, so it is based on the items
			// just registered, and it is written outside the transaction.
			objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Formar_Preco_Transporte_Borracha()", "ZALVEREN Gerador de Produtos - Transporte Borracha", Util.Sessao.Sessao_Atual.Build);

			Formar_Preco_Transporte_Borracha(objConexao, objProduto, def, dCusto_Reposicao);
		}

		/// <summary>
		/// Computes the sale price of a rubber belt as the sum of the main material (price × band
		/// factor × quantity), the width surcharge per millimetre, the fixed closure labour amount
		/// from the width band, and the grampo and sanfona prices. It writes price slot 1 with the
		/// total and slot 4 with 95% of the replacement cost, and stores the step-by-step memo in
		/// the generation row.
		/// </summary>
		private static void Formar_Preco_Transporte_Borracha(ConexaoSqlClient objConexao,
																clsProduto objProduto_Acabado,
																Definicao_Transporte_Borracha def,
																decimal dCusto_Reposicao)
		{
			//Preco de venda...
			clsProduto objProduto_MP_Principal = def.Materias_Prima[0].Produto;

			// The raw-material product may carry a connection that is no longer open; in that case
			// it is switched to the current connection before Preco_01 is loaded.
			if (objProduto_MP_Principal.Conexao.Conexao.State != ConnectionState.Open) { objProduto_MP_Principal.Conexao = objConexao; }
			objProduto_MP_Principal.Carregar_Atributo(objProduto_MP_Principal, "Preco_01");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			decimal dFator;

			// Only the factor is used here; when the procedure returns no band, or a factor of 0,
			// the helper falls back to 1, so the main price becomes price × quantity.
			_Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, objProduto_MP_Principal.Pkey, def.Materias_Prima[0].Quantidade, out _, out dFator);

			// Example: price 100, factor 1.1 and quantity 1.050 give 115.50 after rounding to 2
			// places.
			decimal dPreco_MP_Principal = Math.Round(objProduto_MP_Principal.Preco_01 * dFator * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);
			decimal dPreco_Total = dPreco_MP_Principal;

			//CALCULO...
			sb.AppendLine("ZALVEREN GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSPORTE BORRACHA");
			// The memo mirrors each term of the calculation, labelled (A) to (E), so the stored
			// text can be checked against the final total.
			sb.AppendLine("[MATÉRIA-PRIMA]");
			sb.AppendLine(string.Format("QTDE: {0}", def.Materias_Prima[0].Quantidade));
			sb.AppendLine(string.Format("FATOR: {0}", dFator));
			sb.AppendLine(string.Format("PREÇO: {0:C4}", objProduto_MP_Principal.Preco_01));
			sb.AppendLine(string.Format(">>(A) SUBTOTAL: ({0:C4} * {1}) * {2} = {3:C4}", objProduto_MP_Principal.Preco_01, dFator, def.Materias_Prima[0].Quantidade, dPreco_MP_Principal));

			// Example: width 500 with a surcharge of 0.02 per millimetre gives 10.00.
			decimal dPreco_Adicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, objProduto_MP_Principal.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0, ""));
			decimal dPreco_Adicional_MM_Largura_Total = Math.Round(def.Materias_Prima[0].Largura * dPreco_Adicional_MM_Largura, 2, MidpointRounding.AwayFromZero);

			sb.AppendLine(string.Format("PREÇO ADICIONAL POR LARGURA: {0:C4}", dPreco_Adicional_MM_Largura));
			sb.AppendLine(string.Format(">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {0} * {1:C4} = {2:C2}", def.Materias_Prima[0].Largura, dPreco_Adicional_MM_Largura, dPreco_Adicional_MM_Largura_Total));

			// The width is the reference value for the closure price band; only the fixed amount
			// is used here and the percentage is discarded.
			_Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco(objConexao, objProduto_MP_Principal.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0, ""), def.Materias_Prima[0].Largura, out decimal dAdicional_Fixo, out _);

			sb.AppendLine(string.Format(">>(C) SUBTOTAL ADICIONAL MÃO-DE-OBRA FECHAMENTO: {0:C4}", dAdicional_Fixo));
			sb.AppendLine();

			//GRAMPO...
			decimal dPreco_Grampo = 0;
			// The grampo price is quantity × Preco_01 with no band factor and no rounding until
			// the total.
			Util_MP_Item item_mp_grampo = def.Pegar_MP_Grampo();

			if (item_mp_grampo != null)
			{
				item_mp_grampo.Produto.Carregar_Atributo(item_mp_grampo.Produto, "Preco_01");

				dPreco_Grampo = item_mp_grampo.Quantidade * item_mp_grampo.Produto.Preco_01;

				sb.AppendLine("[GRAMPO]");
				sb.AppendLine(string.Format("PREÇO: {0:C4}", item_mp_grampo.Produto.Preco_01));
				sb.AppendLine(string.Format("QUANTIDADE: {0}", item_mp_grampo.Quantidade));
				sb.AppendLine(string.Format(">>(D) SUBTOTAL: {0} * {1:C4} = {2:C4}", item_mp_grampo.Quantidade, item_mp_grampo.Produto.Preco_01, dPreco_Grampo));
				sb.AppendLine();
			}

			//SANFONA...
			decimal dPreco_Sanfona = 0;
			// The sanfona quantity was computed in Gerar_Produto_Transporte_Borracha, so this
			// price follows the (length + 500) × sides / 1000 length.
			Util_MP_Item item_mp_sanfona = def.Pegar_MP_Sanfona();

			if (item_mp_sanfona != null)
			{
				item_mp_sanfona.Produto.Carregar_Atributo(item_mp_sanfona.Produto, "Preco_01");

				dPreco_Sanfona = item_mp_sanfona.Quantidade * item_mp_sanfona.Produto.Preco_01;

				sb.AppendLine("[SANFONA]");
				sb.AppendLine(string.Format("PREÇO: {0:C4}", item_mp_sanfona.Produto.Preco_01));
				sb.AppendLine(string.Format("QUANTIDADE: {0}", item_mp_sanfona.Quantidade));
				sb.AppendLine(string.Format(">>(E) SUBTOTAL: {0} * {1:C4} = {2:C4}", item_mp_sanfona.Quantidade, item_mp_sanfona.Produto.Preco_01, dPreco_Sanfona));
				sb.AppendLine();
			}

			//Total...
			dPreco_Total = dPreco_MP_Principal + dPreco_Adicional_MM_Largura_Total + dAdicional_Fixo + dPreco_Grampo + dPreco_Sanfona;

			// Only the final sum is rounded to 2 places. Example: 115.50 + 10.00 + 15.00 + 5.00 +
			// 15.00 = 160.50.
			dPreco_Total = Math.Round(dPreco_Total, 2, MidpointRounding.AwayFromZero);

			sb.AppendLine(string.Format("TOTAL: (A) {0:C4} + (B) {1:C4} + (C) {2:C4} + (D) {3:C4} + (E) {4:C4} = {5:C2}", dPreco_MP_Principal, dPreco_Adicional_MM_Largura_Total,
																			   dAdicional_Fixo, dPreco_Grampo, dPreco_Sanfona,
																			   dPreco_Total));

			// Price slot 4 is 95% of the replacement cost, rounded to 4 places; e.g. a cost of 80
			// gives 76.0000.
			decimal dPreco_Custo = Math.Round((dCusto_Reposicao * 0.95m), 4, MidpointRounding.AwayFromZero);

			// The memo is passed as the text of both price updates and is also stored in the
			// generation row below.
			objProduto_Acabado.Atualizar_Preco(1, dPreco_Total, "Util_Gerador.Formar_Preco_Transporte()", sb.ToString(), Util.Sessao.Sessao_Atual.Build);
			objProduto_Acabado.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Formar_Preco_Transporte()", sb.ToString(), Util.Sessao.Sessao_Atual.Build);

			//INSEIR CALCULO NA TABELA...
			SQLEdit sqlEdit = new SQLEdit();

			// Updates the row that _Registrar_Criacao inserted for this product; this runs after
			// the transaction was committed.
			sqlEdit.Edit("ZALVEREN_Gerador_Produto", "WHERE bkgerador_prod_fkey = '" + _Texto_SQL(objProduto_Acabado.Pkey) + "'", SQLEdit.eType.Edit);

			sqlEdit.Fd("bkgerador_memo", sb.ToString());

			sqlEdit.CreateSQL();

			objConexao.Executar_Sql(sqlEdit.SQL);
		}


		#endregion Produto - Transporte Borracha

		#region Metodos Estaticos

		/// <summary>
		/// Opens the generator dialog and returns the product it produced on OK, or null. A Retry
		/// result closes the form and opens a fresh one, and any other result ends the loop with
		/// the last value of retorno.
		/// </summary>
		public static BriveVan.Objetos.clsProduto Novo()
		{
			BriveVan.Objetos.clsProduto retorno = null;
			bool sair = false;

			// sair is reset on every pass, so the loop only repeats when the dialog returns Retry.
			do
			{
				sair = false;

				frmGerador_ZALVEREN form = new frmGerador_ZALVEREN();
								
				form.Novo();

				// Each form is new and is prepared with Novo before being shown, so a retry starts
				// from an empty generator.
				DialogResult result = form.ShowDialog();

				if (result == DialogResult.OK)
				{
					retorno = form.CALTARIX_Produto_Gerado;
				}
				else if (result == DialogResult.Retry)
				{
					// A retry discards any product from an earlier pass before the form is shown
					// again.
					retorno = null;
					sair = true;
				}

				// The form is closed and disposed on every pass, including when its product is
				// returned, so only the product object outlives the dialog.
				form.Close();
				form.Dispose();
			}
			while (sair);

			return retorno;
		}

		/// <summary>
		/// Fills a combo with the closure types linked to one raw-material product, ordered by
		/// sigla, each shown as "sigla - nome". The data row, including bkfch_possui_grampo, is
		/// handed to CALTARIX_Adicionar_Item along with the ID and text.
		/// </summary>
		public static void Carregar_Fechamentos(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, string sProd_Pkey)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append("SELECT ");
			sb.Append("    bkfch_id, ");
			sb.Append("    bkfch_sigla, ");
			sb.Append("    bkfch_nome, ");
			sb.Append("    bkfch_possui_grampo ");
			sb.Append("FROM ZALVEREN_MP_Tipo_Fechamento ");
			sb.Append("INNER JOIN ZALVEREN_Tipo_Fechamento ON bkmptf_bkfch_id = bkfch_id ");
			sb.Append("WHERE bkmptf_prod_fkey = '" + _Texto_SQL(sProd_Pkey) + "' ");
			sb.Append("ORDER BY bkfch_sigla");
			
			// Uses its own short-lived connection built from the logon string instead of a
			// caller's connection, and closes it before touching the control, so no open
			// connection is held while the UI is updated.
			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
			DataSet ds = objConexao.Carregar_DataSet(sb.ToString());
			
			objConexao.Fechar();

			((RepositoryItemButtonEdit)comboBoxEdit.Properties).TextEditStyle = TextEditStyles.DisableTextEditor;

			// BeginUpdate and EndUpdate wrap the additions so the items are added in one batch;
			// existing items are not cleared first.
			comboBoxEdit.Properties.BeginUpdate();

			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				comboBoxEdit.CALTARIX_Adicionar_Item(dr["bkfch_id"].ToString(),
					$"{dr["bkfch_sigla"]} - {dr["bkfch_nome"]}",
					dr);
			}

			comboBoxEdit.Properties.EndUpdate();
		}

		/// <summary>
		/// Copies one raw-material item into a new technical-sheet line: product, quantity, length
		/// and width, then inserts it through the given connection, inside the caller's open
		/// transaction.
		/// </summary>
		private static void _Registrar_MP(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica, Util_MP_Item item)
		{
			BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item item_ficha_tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao);

			item_ficha_tecnica.Produto_Ficha_Tecnica = Produto_Ficha_Tecnica;
			item_ficha_tecnica.Produto = item.Produto;
			item_ficha_tecnica.Quantidade = item.Quantidade;
			item_ficha_tecnica.Comprimento = item.Comprimento;
			item_ficha_tecnica.Largura = item.Largura;

			item_ficha_tecnica.Inserir();
		}

		/// <summary>
		/// Replaces the generation record of a product: any existing row for the product key is
		/// deleted, then one row is inserted with the session ID, the server date, the kind as a
		/// number and the TAG, so each product keeps at most one record.
		/// </summary>
		private static void _Registrar_Criacao(CALTARIX.ConexaoSqlClient objConexao, eTipo tipo, BriveVan.Objetos.clsProduto produto, string sTAG)
		{
			objConexao.Executar_Sql("DELETE FROM ZALVEREN_Gerador_Produto WHERE bkgerador_prod_fkey = '" + _Texto_SQL(produto.Pkey) + "'");

			CALTARIX.SQLEdit sql_edit = new CALTARIX.SQLEdit();

			sql_edit.AddNew("ZALVEREN_Gerador_Produto", CALTARIX.SQLEdit.eType.Add);
			sql_edit.Fd("bkgerador_prod_fkey", produto.Pkey);
			sql_edit.Fd("bkgerador_sessa_id", BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Integer);
			// GETDATE() is passed with type Outros instead of as a plain text value.
			sql_edit.Fd("bkgerador_data", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.Outros);
			sql_edit.Fd("bkgerador_tipo", Convert.ToInt16(tipo), CALTARIX.SQLEdit.eSQLEdit_DataType.Integer);
			sql_edit.Fd("bkgerador_tag", sTAG);

			sql_edit.CreateSQL();

			objConexao.Executar_Sql(sql_edit.SQL);
		}

		/// <summary>
		/// Doubles every single quote so the value can be placed inside a quoted SQL literal, and
		/// turns null into an empty string. Example: D'AGUA becomes D''AGUA.
		/// </summary>
		private static string _Texto_SQL(string sValor)
		{
			return (sValor ?? string.Empty).Replace("'", "''");
		}

		/// <summary>
		/// Sets up a DevExpress text editor for numbers: right-aligned, numeric mask also used as
		/// display format, value reset to 0, and the text selected on focus or click. The Spin
		/// handler marks every spin as handled, so spin gestures do not change the value. Each call
		/// adds new handlers, so it is meant to run once per editor.
		/// </summary>
		public static void Ajustar_Campos_Numericos(DevExpress.XtraEditors.TextEdit textEdit, bool bReadOnly, string sMascara = "#,###,###,##0")
		{
			textEdit.ReadOnly = bReadOnly;

			textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			textEdit.Properties.Mask.EditMask = sMascara;
			textEdit.EditValue = 0;

			textEdit.GotFocus += new EventHandler((s, e) => { textEdit.SelectAll(); });
			textEdit.Click += new EventHandler((s, e) => { textEdit.SelectAll(); });
			textEdit.Spin += new SpinEventHandler((s, e) => { e.Handled = true; });
		}

		/// <summary>
		/// Runs the closure price band procedure for a material, closure and reference value, and
		/// returns the fixed and percentage additions of the first row returned. When no row comes
		/// back, both additions are 0, so callers add nothing and the percentage branch in
		/// Gerar_Produto_Redonda is skipped.
		/// </summary>
		public static void _Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco(ConexaoSqlClient objConexao, string sMP_Prod_Pkey,
																		int Tipo_Fechamento_ID, decimal dValor_Referencia,
																		out decimal dAdicional_Fixo, out decimal dAdicional_Percentual)
		{
			Stored_Procedure sp = new Stored_Procedure("sp_ZALVEREN_Util_Gerador_Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco");

			sp.Adicionar_Parametro("@bkmptf_prod_fkey", SqlDbType.Char, sMP_Prod_Pkey);
			sp.Adicionar_Parametro("@bkmptf_bkfch_id", SqlDbType.Int, Tipo_Fechamento_ID);
			sp.Adicionar_Parametro("@valor_referencia", SqlDbType.Decimal, dValor_Referencia);
			objConexao.Carregar_Stored_Procedure(sp);

			// Only the first row is read; if the procedure returned several bands, the rest are
			// ignored.
			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				dAdicional_Fixo = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["bkmptfpr_adicional_fixo"]);
				dAdicional_Percentual = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["bkmptfpr_adicional_percentual"]);
			}
			else
			{
				dAdicional_Fixo = 0;
				dAdicional_Percentual = 0;
			}
		}

		/// <summary>
		/// Runs the quantity band procedure for a material and reference value, and returns an
		/// effective quantity and a price factor from the first row.
		/// </summary>
		public static void _Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(ConexaoSqlClient objConexao,
																	  string sMP_Prod_Pkey,	decimal dValor_Referencia,
																	  out decimal dQtde_efetiva, out decimal dFator)
		{
			Stored_Procedure sp = new Stored_Procedure("sp_ZALVEREN_Util_Gerador_ZALVEREN_MP_Qtde_Precos_Efetivo");

			sp.Adicionar_Parametro("@bkmpqtde_prod_fkey", SqlDbType.Char, sMP_Prod_Pkey);
			sp.Adicionar_Parametro("@valor_referencia", SqlDbType.Decimal, dValor_Referencia);
			objConexao.Carregar_Stored_Procedure(sp);

			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				dQtde_efetiva = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["bkmpqtde_qtde_efetiva"]);
				dFator = Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["bkmpqtde_fator"]);
			}
			else
			{
				dQtde_efetiva = 0;
				dFator = 0;
			}

			// Zero or missing values fall back to neutral ones: the effective quantity becomes the
			// reference value and the factor becomes 1. Example: with no band for a width of 500,
			// the effective quantity is 500 and the factor is 1.
			if (dQtde_efetiva == 0) { dQtde_efetiva = dValor_Referencia; }
			if (dFator == 0) { dFator = 1; }
		}

		/// <summary>
		/// Reads the per-millimetre width surcharge for a material and closure pair; the closure ID
		/// is embedded as an unquoted number, and 0.00 is passed as the second argument of
		/// Pegar_Campo.
		/// </summary>
		public static decimal _Pegar_Preco_Adicional_MM_Largura(ConexaoSqlClient objConexao, string sMP_Prod_Pkey, int Tipo_Fechamento_ID)
		{
			return Convert.ToDecimal(objConexao.Pegar_Campo(string.Format("SELECT bkmptf_preco_adicional_mm_largura FROM ZALVEREN_MP_Tipo_Fechamento WHERE bkmptf_prod_fkey = '{0}' AND bkmptf_bkfch_id = {1}", _Texto_SQL(sMP_Prod_Pkey), Tipo_Fechamento_ID), 0.00));
		}

		#endregion Metodos Estaticos

		#region Conector

		/// <summary>
		/// Entry point for an external connector: it registers a logon with the given SQL
		/// credentials and customer key, opens the generator, and returns the generated product's
		/// key through sProd_Pkey. It returns an Exception object instead of throwing one, and
		/// returns null on success.
		/// </summary>
		public static Exception Conector_Exibir_Gerador(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, out string sProd_Pkey)
		{
			// When the logon cannot be registered, the out parameter is set to empty before
			// returning, as C# requires, and the generator is never shown.
			if (Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true) == false)
			{
				sProd_Pkey = string.Empty;
				return new Exception("Não foi possível registrar logon no conector.");
			}

			// A cancelled generator yields a null product, which the connector sees as an empty
			// key and a null exception.
			BriveVan.Objetos.clsProduto p = Util_Gerador.Novo();

			if (p != null)
				sProd_Pkey = p.Pkey;
			else
				sProd_Pkey = string.Empty;

			return null;
		}

		#endregion Conector

		#region Produto - Conjuga Alreraizada

		/// <summary>
		/// Creates or updates a Conjugada product from an Alreraizada definition. It uses the raw
		/// code prefix without any placeholders filled, matches an existing product by prefix and
		/// description only, keeps the technical text equal to the description, and registers the
		/// creation under the Alreraizada kind with an empty TAG.
		/// </summary>
		public static void Gerar_Produto_Conjugada(ConexaoSqlClient objConexao, Definicao_Alreraizada def, out BriveVan.Objetos.clsProduto objProduto)
		{
			// Only [LARG] and [DESC_MP] are filled; the whole description is stripped of dots and
			// commas after the width is inserted, and the material description is inserted
			// afterwards and keeps its punctuation.
			string sProduto_Descricao = def.Descricao;

			sProduto_Descricao = sProduto_Descricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

			string sProduto_Codigo = def.Codigo;

			// No placeholders are replaced in the code, so the prefix is the template text up to
			// "SEQ(" as written.
			sProduto_Codigo = sProduto_Codigo.CALTARIX_Pegar_Esquerda(sProduto_Codigo.IndexOf("SEQ("));

			objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// Unlike the Transporte generators, this lookup goes straight to Product and does not
			// check a TAG, so any product whose code starts with the prefix and whose description
			// matches exactly is reused.
			sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo) + "%' AND prod_desc = '" + _Texto_SQL(sProduto_Descricao) + "'");

			System.Data.DataSet dataSet = objConexao.Carregar_DataSet(sb.ToString());

			//Carregar o produto...
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				objProduto.Pkey = dataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
				objProduto.Carregar();

				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = sProduto_Descricao;
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}
			else
			{
				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = sProduto_Descricao;
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				//Gerador do código sequencial...
				string sSQL_Verificar_Codigo = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo) + "%')";

				// Same numbering rule as the other generators: existing count of the prefix plus
				// 1, zero-padded to the SEQ width, appended to the prefix.
				int iVerificar_Codigo = Convert.ToInt32(objConexao.Pegar_Campo(sSQL_Verificar_Codigo)) + 1;

				string sSequencia_Codigo = string.Empty;

				if (def.Codigo.IndexOf("SEQ(4)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(4);
				else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(5);
				else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(6);
				else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(7);
				else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(8);
				//---------------

				sProduto_Codigo += sSequencia_Codigo;

				objProduto.Codigo = sProduto_Codigo;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}

			//
			//Ficha técnica...
			clsProduto_Ficha_Tecnica objProduto_Ficha_Tecnica;

			if (objProduto.Ficha_Tecnica != null)
			{
				objProduto_Ficha_Tecnica = objProduto.Ficha_Tecnica;
				objProduto_Ficha_Tecnica.Conexao = objConexao;
				objProduto_Ficha_Tecnica.Excluir_Itens();
			}
			else
			{
				objProduto_Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
				objProduto_Ficha_Tecnica.Fantasma = false;
				objProduto_Ficha_Tecnica.Inserir();

				objProduto.Associar_Ficha_Tecnica(objProduto_Ficha_Tecnica);
			}

			// The single raw material is registered with whatever Quantidade the caller set,
			// because this method does not recompute it.
			_Registrar_MP(objConexao, objProduto_Ficha_Tecnica, def.Materia_Prima);

			_Registrar_Criacao(objConexao, eTipo.Alreraizada, objProduto, string.Empty);

			objConexao.Transacao_Commit(false);

			// Cost is read after the commit, from the items just registered.
			decimal dCusto_Reposicao = objProduto_Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();

			objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Conjugada()", "ZALVEREN Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);

			//Perdir preço...
			def.Materia_Prima.Produto.Conexao = objConexao;
			// The raw material's connection is replaced unconditionally before Preco_01 is loaded.
			def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");

			// Sale price is quantity × material price rounded to 2 places, with no band factor or
			// closure surcharge. Example: 3 × 12.345 = 37.035, which rounds to 37.04 because
			// midpoints round away from zero.
			decimal dPreco_Venda = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);
			decimal dPreco_Custo = Math.Round((dCusto_Reposicao * 0.95m), 4, MidpointRounding.AwayFromZero);

			objProduto.Atualizar_Preco(1, dPreco_Venda, "Util_Gerador.Gerar_Produto_Conjugada()", "ZALVEREN Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
			objProduto.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Conjugada()", "ZALVEREN Gerador de Produtos - Conjugada", Util.Sessao.Sessao_Atual.Build);
		}

		#endregion Produto - Conjuga

		#region Produto - Correia Redonda

		/// <summary>
		/// Creates or updates a round belt product. It reads the closure sigla and name, takes the
		/// length as the material quantity, fills templates with the length at 3 decimals, matches
		/// by code prefix and description only, and prices as quantity × material price plus any
		/// percentage addition from the closure band.
		/// </summary>
		public static void Gerar_Produto_Redonda(ConexaoSqlClient objConexao, Definicao_Redonda def, out BriveVan.Objetos.clsProduto objProduto)
		{
			//
			// Pegar informações do tipo de fechamento.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// Like the other closure queries, it only returns a row when the closure is linked to
			// this material; with no row, Rows[0] throws before any save.
			sb.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
			sb.Append("FROM ZALVEREN_Tipo_Fechamento ");
			sb.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
			sb.Append("WHERE bkfch_id = '" + _Texto_SQL(def.Tipo_Fechamento_ID) + "'");
			sb.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materia_Prima.Produto.Pkey) + "'");

			DataSet ds = objConexao.Carregar_DataSet(sb.ToString());
			string sSigla_Fechamento = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
			string sNome_Fechamento = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
			decimal dAdicional_Comprimento = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);

			// For round belts the quantity equals the length as entered, with no closure extra and
			// no unit conversion.
			def.Materia_Prima.Quantidade = def.Materia_Prima.Comprimento;

			//
			// Pegar variáveis da informação do produto.
			string sProduto_Descricao = def.Descricao;

			// The length is formatted with 3 decimals and then every dot and comma is removed.
			// Example: 1,234.500 becomes "1234500", so the inserted digits carry three implied
			// decimals. The removal also reaches earlier template text.
			sProduto_Descricao = sProduto_Descricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N3")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[SIGLA_FECH]", sSigla_Fechamento);
			sProduto_Descricao = sProduto_Descricao.Replace("[NOME_FECH]", sNome_Fechamento);
			sProduto_Descricao = sProduto_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

			string sProduto_Codigo = def.Codigo;

			// The code template gets the same 3-decimal digits, and its dots and commas are
			// removed from the whole code built so far.
			sProduto_Codigo = sProduto_Codigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N3")).Replace(".", "").Replace(",", "");
			sProduto_Codigo = sProduto_Codigo.Replace("[SIGLA_FECH]", sSigla_Fechamento);
			sProduto_Codigo = sProduto_Codigo.Replace("[NOME_FECH]", sNome_Fechamento);

			string sProduto_Codigo_Esquerda = sProduto_Codigo;

			sProduto_Codigo_Esquerda = sProduto_Codigo_Esquerda.CALTARIX_Pegar_Esquerda(sProduto_Codigo_Esquerda.IndexOf("SEQ("));

			//
			// Buscar produto.
			objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

			// The lookup goes straight to Product with no TAG check; Pegar_TAG returns empty for
			// this kind anyway.
			sb = new System.Text.StringBuilder();
			sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%' AND prod_desc = '" + _Texto_SQL(sProduto_Descricao) + "'");

			DataSet dataSet = objConexao.Carregar_DataSet(sb.ToString());

			//Carregar o produto...
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				objProduto.Pkey = dataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
				objProduto.Carregar();

				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = sProduto_Descricao;
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS; ;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}
			else
			{
				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = sProduto_Descricao;
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS; ;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				//Gerador do código sequencial...
				string sSQL_Verificar_Codigo = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%')";

				// Same numbering rule: count of existing codes with the prefix plus 1, padded to
				// the SEQ width.
				int iVerificar_Codigo = Convert.ToInt32(objConexao.Pegar_Campo(sSQL_Verificar_Codigo)) + 1;

				string sSequencia_Codigo = string.Empty;

				if (def.Codigo.IndexOf("SEQ(4)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(4);
				else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(5);
				else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(6);
				else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(7);
				else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(8);
				//---------------

				sProduto_Codigo = sProduto_Codigo_Esquerda + sSequencia_Codigo;

				objProduto.Codigo = sProduto_Codigo;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}

			//
			//Ficha técnica...
			clsProduto_Ficha_Tecnica objProduto_Ficha_Tecnica;

			if (objProduto.Ficha_Tecnica != null)
			{
				objProduto_Ficha_Tecnica = objProduto.Ficha_Tecnica;
				objProduto_Ficha_Tecnica.Conexao = objConexao;
				objProduto_Ficha_Tecnica.Excluir_Itens();
			}
			else
			{
				objProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
				objProduto_Ficha_Tecnica.Fantasma = false;
				objProduto_Ficha_Tecnica.Inserir();

				objProduto.Associar_Ficha_Tecnica(objProduto_Ficha_Tecnica);
			}

			// The single raw material goes into the technical sheet with Quantidade equal to its
			// length.
			_Registrar_MP(objConexao, objProduto_Ficha_Tecnica, def.Materia_Prima);

			_Registrar_Criacao(objConexao, eTipo.Correia_Redonda, objProduto, def.Pegar_TAG());

			objConexao.Transacao_Commit(false);

			//
			// Formar preço
			decimal dCusto_Reposicao = objProduto_Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();

			objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Redonda()", "ZALVEREN Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);

			//Perdir preço...
			def.Materia_Prima.Produto.Conexao = objConexao;
			// The material's connection is replaced unconditionally before its price is loaded.
			def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");

			decimal dPreco_Venda = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);

			// The band reference is the quantity × 1000; only the percentage addition is used
			// here.
			_Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0, ""),
															def.Materia_Prima.Quantidade * 1000m, out _, out decimal dAdicional_Percentual);

			// A positive percentage raises the price. Example: 45.00 with 10% becomes 45.00 × 1.10
			// = 49.50. Zero or negative values leave the price as it is.
			if (dAdicional_Percentual > 0)
			{
				dPreco_Venda = Math.Round(dPreco_Venda * (1 + (dAdicional_Percentual / 100m)), 2, MidpointRounding.AwayFromZero);
			}
			
			// Slot 4 price is 95% of the replacement cost, as in every generator here.
			decimal dPreco_Custo = Math.Round((dCusto_Reposicao * 0.95m), 4, MidpointRounding.AwayFromZero);

			objProduto.Atualizar_Preco(1, dPreco_Venda, "Util_Gerador.Gerar_Produto_Redonda()", "ZALVEREN Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
			objProduto.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Redonda()", "ZALVEREN Gerador de Produtos - Redonda", Util.Sessao.Sessao_Atual.Build);
		}

		#endregion Produto - Correia Redonda

		#region Produto - Alreraizada

		/// <summary>
		/// Creates or updates an Alreraizada product. The width is inserted with up to one decimal,
		/// the quantity is rounded up to a whole number, the unit comes from def.UN, and the
		/// product is matched by code prefix and description with no TAG.
		/// </summary>
		public static void Gerar_Produto_Alreraizada(ConexaoSqlClient objConexao, Definicao_Alreraizada def, out BriveVan.Objetos.clsProduto objProduto)
		{
			string sProduto_Descricao = def.Descricao;

			// Format "#,##0.#" keeps at most one decimal and the group separator, and no dots or
			// commas are removed here. Example: 1250.25 becomes "1,250.3" under a culture that
			// uses those separators.
			sProduto_Descricao = sProduto_Descricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("#,##0.#"));
			sProduto_Descricao = sProduto_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

			string sProduto_Codigo = def.Codigo;

			sProduto_Codigo = sProduto_Codigo.CALTARIX_Pegar_Esquerda(sProduto_Codigo.IndexOf("SEQ("));

			// Rounding up happens before the technical sheet and price use the quantity. Example:
			// 2.1 becomes 3, and 0 stays 0.
			def.Materia_Prima.Quantidade = Math.Ceiling(def.Materia_Prima.Quantidade); //Arredondar para cima

			objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// Matches by the raw template prefix and the exact description, without a TAG.
			sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo) + "%' AND prod_desc = '" + _Texto_SQL(sProduto_Descricao) + "'");

			System.Data.DataSet dataSet = objConexao.Carregar_DataSet(sb.ToString());

			//Carregar o produto...
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				objProduto.Pkey = dataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
				objProduto.Carregar();

				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = sProduto_Descricao;
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = def.UN };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS; ;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}
			else
			{
				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = sProduto_Descricao;
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = def.UN };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS; ;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				//Gerador do código sequencial...
				string sSQL_Verificar_Codigo = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo) + "%')";

				// Same sequence rule: count of matching prefixes plus 1, padded to the SEQ width.
				int iVerificar_Codigo = Convert.ToInt32(objConexao.Pegar_Campo(sSQL_Verificar_Codigo)) + 1;

				string sSequencia_Codigo = string.Empty;

				if (def.Codigo.IndexOf("SEQ(4)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(4);
				else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(5);
				else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(6);
				else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(7);
				else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(8);
				//---------------

				sProduto_Codigo += sSequencia_Codigo;

				objProduto.Codigo = sProduto_Codigo;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}

			//
			//Ficha técnica...
			clsProduto_Ficha_Tecnica objProduto_Ficha_Tecnica;

			if (objProduto.Ficha_Tecnica != null)
			{
				objProduto_Ficha_Tecnica = objProduto.Ficha_Tecnica;
				objProduto_Ficha_Tecnica.Conexao = objConexao;
				objProduto_Ficha_Tecnica.Excluir_Itens();
			}
			else
			{
				objProduto_Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
				objProduto_Ficha_Tecnica.Fantasma = false;
				objProduto_Ficha_Tecnica.Inserir();

				objProduto.Associar_Ficha_Tecnica(objProduto_Ficha_Tecnica);
			}

			// The technical-sheet line carries the rounded-up quantity.
			_Registrar_MP(objConexao, objProduto_Ficha_Tecnica, def.Materia_Prima);

			_Registrar_Criacao(objConexao, eTipo.Alreraizada, objProduto, string.Empty);

			objConexao.Transacao_Commit(false);

			decimal dCusto_Reposicao = objProduto_Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();

			objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Alreraizada()", "ZALVEREN Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);

			//Perdir preço...
			def.Materia_Prima.Produto.Conexao = objConexao;
			// The material's connection is replaced before loading Preco_01, as in the other
			// single-material generators.
			def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");

			// Example: quantity 3 and price 12.50 give a sale price of 37.50.
			decimal dPreco_Venda = Math.Round(def.Materia_Prima.Quantidade * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);
			decimal dPreco_Custo = Math.Round((dCusto_Reposicao * 0.95m), 4, MidpointRounding.AwayFromZero);

			objProduto.Atualizar_Preco(1, dPreco_Venda, "Util_Gerador.Gerar_Produto_Alreraizada()", "ZALVEREN Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);
			objProduto.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Alreraizada()", "ZALVEREN Gerador de Produtos - Alreraizada", Util.Sessao.Sessao_Atual.Build);
		}


		#endregion Produto - Alreraizada

		#region Produto - Alreraizada OE

		/// <summary>
		/// Creates or updates an Alreraizada OE product. It writes the closure data into def,
		/// computes the area quantity as the Transporte generators do, uses Pegar_Descricao_Tecnica
		/// for the technical text, and registers with def.Pegar_TAG(), which is empty. Its price
		/// uses the effective width from the quantity band plus the width surcharge.
		/// </summary>
		public static void Gerar_Produto_Alreraizada_OE(ConexaoSqlClient objConexao, Definicao_Alreraizada_OE def, out BriveVan.Objetos.clsProduto objProduto)
		{
			//
			// Pegar informações do tipo de fechamento.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
			sb.Append("FROM ZALVEREN_Tipo_Fechamento ");
			sb.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
			sb.Append("WHERE bkfch_id = '" + _Texto_SQL(def.Tipo_Fechamento_ID) + "'");
			sb.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materia_Prima.Produto.Pkey) + "'");

			DataSet ds = objConexao.Carregar_DataSet(sb.ToString());
			// The closure fields are stored on def before the templates and the technical text are
			// built, because both read them from def.
			def.Tipo_Fechamento_Sigla = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
			def.Tipo_Fechamento_Nome = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
			def.Tipo_Fechamento_Adicional_Comprimento = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);

			// (length + extra) × width / 1,000,000 rounded to 3 places; e.g. (1500 + 50) × 300 =
			// 465,000, which becomes 0.465.
			def.Materia_Prima.Quantidade = Math.Round(((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * def.Materia_Prima.Largura) / 1000000m, 3, MidpointRounding.AwayFromZero);

			//
			// Pegar variáveis da informação do produto.
			string sProduto_Descricao = def.Descricao;

			// Dots and commas are removed from the whole description after each dimension is
			// inserted; closure and material text inserted later keep theirs.
			sProduto_Descricao = sProduto_Descricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
			sProduto_Descricao = sProduto_Descricao.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
			sProduto_Descricao = sProduto_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

			string sProduto_Codigo = def.Codigo;

			// In the code template the dots and commas are also removed from the whole code built
			// so far, not only from the number.
			sProduto_Codigo = sProduto_Codigo.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Codigo = sProduto_Codigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Codigo = sProduto_Codigo.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
			sProduto_Codigo = sProduto_Codigo.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);

			string sProduto_Codigo_Esquerda = sProduto_Codigo;

			// Cut at "SEQ(" to obtain the prefix used for both lookup and numbering.
			sProduto_Codigo_Esquerda = sProduto_Codigo_Esquerda.CALTARIX_Pegar_Esquerda(sProduto_Codigo_Esquerda.IndexOf("SEQ("));

			//
			// Buscar produto.
			objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

			sb = new System.Text.StringBuilder();
			// Matched by prefix and exact description only.
			sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%' AND prod_desc = '" + _Texto_SQL(sProduto_Descricao) + "'");

			DataSet dataSet = objConexao.Carregar_DataSet(sb.ToString());

			//Carregar o produto...
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				objProduto.Pkey = dataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
				objProduto.Carregar();

				objProduto.Descricao = sProduto_Descricao;
				// Pegar_Descricao_Tecnica appends the closure lines to the generated description.
				objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sProduto_Descricao);
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}
			else
			{
				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sProduto_Descricao);
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				//Gerador do código sequencial...
				string sSQL_Verificar_Codigo = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%')";

				// Same numbering rule as the other generators.
				int iVerificar_Codigo = Convert.ToInt32(objConexao.Pegar_Campo(sSQL_Verificar_Codigo)) + 1;

				string sSequencia_Codigo = string.Empty;

				if (def.Codigo.IndexOf("SEQ(4)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(4);
				else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(5);
				else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(6);
				else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(7);
				else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(8);
				//---------------

				sProduto_Codigo = sProduto_Codigo_Esquerda + sSequencia_Codigo;

				objProduto.Codigo = sProduto_Codigo;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}

			//
			//Ficha técnica...
			clsProduto_Ficha_Tecnica objProduto_Ficha_Tecnica;

			if (objProduto.Ficha_Tecnica != null)
			{
				objProduto_Ficha_Tecnica = objProduto.Ficha_Tecnica;
				objProduto_Ficha_Tecnica.Conexao = objConexao;
				objProduto_Ficha_Tecnica.Excluir_Itens();
			}
			else
			{
				objProduto_Ficha_Tecnica = new BriveVan.Objetos.clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
				objProduto_Ficha_Tecnica.Fantasma = false;
				objProduto_Ficha_Tecnica.Inserir();

				objProduto.Associar_Ficha_Tecnica(objProduto_Ficha_Tecnica);
			}

			// The technical-sheet line carries the area quantity computed above, not the quantity
			// used for pricing below.
			_Registrar_MP(objConexao, objProduto_Ficha_Tecnica, def.Materia_Prima);

			_Registrar_Criacao(objConexao, eTipo.Alreraizada_OE, objProduto, def.Pegar_TAG());

			objConexao.Transacao_Commit(false);

			//
			// Formar preço
			decimal dCusto_Reposicao = objProduto_Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();

			objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "ZALVEREN Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);

			//Perdir preço...
			def.Materia_Prima.Produto.Conexao = objConexao;
			// The material's connection is replaced before Preco_01 is loaded.
			def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");

			// The band is looked up with the width as the reference, and its effective quantity
			// replaces the width in the price area; with no band it falls back to the width
			// itself, so the price area equals the sheet quantity.
			_Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, def.Materia_Prima.Produto.Pkey, def.Materia_Prima.Largura, out decimal qtde_efetiva, out _);

			// Example: length 1500, extra 50 and effective width 320 give 1550 × 320 = 496,000,
			// which becomes 0.496.
			decimal dQuantidade_Preco = Math.Round(((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * qtde_efetiva) / 1000000m, 3, MidpointRounding.AwayFromZero);

			// Example: 0.496 × 80.00 = 39.68.
			decimal dPreco_Venda = Math.Round(dQuantidade_Preco * def.Materia_Prima.Produto.Preco_01, 2, MidpointRounding.AwayFromZero);

			decimal preco_adicional_mm_largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0, ""));
			// Width × per-millimetre surcharge, rounded to 2 places, is added to the sale price;
			// e.g. 300 × 0.01 = 3.00 gives 42.68.
			decimal preco_adicional_mm_largura_total = Math.Round(def.Materia_Prima.Largura * preco_adicional_mm_largura, 2, MidpointRounding.AwayFromZero);

			dPreco_Venda += preco_adicional_mm_largura_total;

			decimal dPreco_Custo = Math.Round((dCusto_Reposicao * 0.95m), 4, MidpointRounding.AwayFromZero);

			objProduto.Atualizar_Preco(1, dPreco_Venda, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "ZALVEREN Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
			objProduto.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Alreraizada_OE()", "ZALVEREN Gerador de Produtos - Alreraizada OE", Util.Sessao.Sessao_Atual.Build);
		}


		#endregion Produto - Alreraizada OE

		#region Produto - Transmissão

		/// <summary>
		/// Creates or updates a Transmissao product. It writes closure data into def, computes the
		/// area quantity at 6 decimals, fills templates including [COD_MP], matches by code prefix
		/// and description, registers with an empty TAG and hands pricing to
		/// Formar_Preco_Transmissao.
		/// </summary>
		public static void Gerar_Produto_Transmissao(ConexaoSqlClient objConexao, Definicao_Transmissao def, out BriveVan.Objetos.clsProduto objProduto)
		{
			//
			// Pegar informações do tipo de fechamento.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// The closure row must exist for this material and closure, or Rows[0] throws before
			// any save.
			sb.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
			sb.Append("FROM ZALVEREN_Tipo_Fechamento ");
			sb.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
			sb.Append("WHERE bkfch_id = '" + _Texto_SQL(def.Tipo_Fechamento_ID) + "'");
			sb.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materia_Prima.Produto.Pkey) + "'");

			DataSet ds = objConexao.Carregar_DataSet(sb.ToString());
			def.Tipo_Fechamento_Sigla = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
			def.Tipo_Fechamento_Nome = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
			def.Tipo_Fechamento_Adicional_Comprimento = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);

			// Unlike the other area calculations this keeps 6 decimals. Example: (2000 + 120) × 35
			// = 74,200, divided by 1,000,000 gives 0.074200.
			def.Materia_Prima.Quantidade = Math.Round(((def.Materia_Prima.Comprimento + def.Tipo_Fechamento_Adicional_Comprimento) * def.Materia_Prima.Largura) / 1000000m, 6, MidpointRounding.AwayFromZero);

			//
			// Pegar variáveis da informação do produto.
			string sProduto_Descricao = def.Descricao;

			// Dot and comma removal applies to the whole description after each dimension is
			// inserted.
			sProduto_Descricao = sProduto_Descricao.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
			sProduto_Descricao = sProduto_Descricao.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);
			sProduto_Descricao = sProduto_Descricao.Replace("[DESC_MP]", def.Materia_Prima.Produto.Descricao);

			string sProduto_Codigo = def.Codigo;

			// [COD_MP] is replaced before the dimension replacements, so dots and commas in the
			// material code are also removed by the [LARG] chain.
			sProduto_Codigo = sProduto_Codigo.Replace("[COD_MP]", def.Materia_Prima.Produto.Codigo);
			sProduto_Codigo = sProduto_Codigo.Replace("[LARG]", def.Materia_Prima.Largura.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Codigo = sProduto_Codigo.Replace("[COMP]", def.Materia_Prima.Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Codigo = sProduto_Codigo.Replace("[SIGLA_FECH]", def.Tipo_Fechamento_Sigla);
			sProduto_Codigo = sProduto_Codigo.Replace("[NOME_FECH]", def.Tipo_Fechamento_Nome);

			string sProduto_Codigo_Esquerda = sProduto_Codigo;

			// The prefix up to "SEQ(" drives the lookup and the numbering.
			sProduto_Codigo_Esquerda = sProduto_Codigo_Esquerda.CALTARIX_Pegar_Esquerda(sProduto_Codigo_Esquerda.IndexOf("SEQ("));

			//
			// Buscar produto.
			objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

			// Matched by prefix and exact description; Pegar_TAG is empty for this kind, so a TAG
			// would not tell products apart.
			sb = new System.Text.StringBuilder();
			sb.Append("SELECT prod_pkey FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%' AND prod_desc = '" + _Texto_SQL(sProduto_Descricao) + "'");

			DataSet dataSet = objConexao.Carregar_DataSet(sb.ToString());

			//Carregar o produto...
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				objProduto.Pkey = dataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
				objProduto.Carregar();

				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sProduto_Descricao);
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}
			else
			{
				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao, sProduto_Descricao);
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materia_Prima.Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materia_Prima.Produto.NCM;
				objProduto.CST_Origem = def.Materia_Prima.Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materia_Prima.Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materia_Prima.Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materia_Prima.Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materia_Prima.Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materia_Prima.Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materia_Prima.Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materia_Prima.Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materia_Prima.Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materia_Prima.Produto.IPI_Aliquota;

				//Gerador do código sequencial...
				string sSQL_Verificar_Codigo = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%')";

				// Same numbering rule: count with the prefix plus 1, padded to the SEQ width.
				int iVerificar_Codigo = Convert.ToInt32(objConexao.Pegar_Campo(sSQL_Verificar_Codigo)) + 1;

				string sSequencia_Codigo = string.Empty;

				if (def.Codigo.IndexOf("SEQ(4)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(4);
				else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(5);
				else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(6);
				else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(7);
				else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(8);
				//---------------

				sProduto_Codigo = sProduto_Codigo_Esquerda + sSequencia_Codigo;

				objProduto.Codigo = sProduto_Codigo;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}

			//
			//Ficha técnica...
			clsProduto_Ficha_Tecnica objProduto_Ficha_Tecnica;

			if (objProduto.Ficha_Tecnica != null)
			{
				objProduto_Ficha_Tecnica = objProduto.Ficha_Tecnica;
				objProduto_Ficha_Tecnica.Conexao = objConexao;
				objProduto_Ficha_Tecnica.Excluir_Itens();
			}
			else
			{
				objProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
				objProduto_Ficha_Tecnica.Fantasma = false;
				objProduto_Ficha_Tecnica.Inserir();

				objProduto.Associar_Ficha_Tecnica(objProduto_Ficha_Tecnica);
			}

			// The technical-sheet line carries the 6-decimal area quantity.
			_Registrar_MP(objConexao, objProduto_Ficha_Tecnica, def.Materia_Prima);

			_Registrar_Criacao(objConexao, eTipo.Transmissao, objProduto, def.Pegar_TAG());

			objConexao.Transacao_Commit(false);

			//
			// Formar preço
			decimal dCusto_Reposicao = objProduto_Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();

			// Cost is read after the commit, so Formar_Preco_Transmissao receives the cost of the
			// items just registered.
			objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Gerar_Produto_Transmissao()", "ZALVEREN Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);

			// Runs after _Registrar_Criacao has inserted the generation row whose memo the pricing
			// updates.
			Formar_Preco_Transmissao(objConexao, def, objProduto, dCusto_Reposicao);
		}

		/// <summary>
		/// Prices a Transmissao belt as the main material (price × band factor × quantity, rounded)
		/// plus the per-millimetre width surcharge, writes slot 1 with the total and slot 4 with
		/// 95% of cost, and stores the memo in the generation row. Unlike the Transporte pricing,
		/// it passes a fixed text rather than the memo to Atualizar_Preco.
		/// </summary>
		private static void Formar_Preco_Transmissao(ConexaoSqlClient objConexao,
													 Definicao_Transmissao def,
													 BriveVan.Objetos.clsProduto objProduto_Acabado,
													 decimal dCusto_Reposicao)
		{
			// If the material's connection is not open, it is switched to the current one before
			// Preco_01 is loaded.
			if (def.Materia_Prima.Produto.Conexao.Conexao.State != ConnectionState.Open) { def.Materia_Prima.Produto.Conexao = objConexao; }
			def.Materia_Prima.Produto.Carregar_Atributo(def.Materia_Prima.Produto, "Preco_01");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			decimal dFator;

			// Only the factor is used; a missing band or a zero factor becomes 1.
			_Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, def.Materia_Prima.Produto.Pkey, def.Materia_Prima.Quantidade, out _, out dFator);

			// Example: price 250, factor 1 and quantity 0.074200 give 18.55.
			decimal dPreco_MP_Principal = Math.Round(def.Materia_Prima.Produto.Preco_01 * dFator * def.Materia_Prima.Quantidade, 2, MidpointRounding.AwayFromZero);
			decimal dPreco_Custo_MP_Principal = dPreco_MP_Principal;
			decimal dPreco_Total = dPreco_MP_Principal;

			//CALCULO...
			sb.AppendLine("ZALVEREN GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSMISSÃO");
			// The memo labels the two terms (A) and (B) so the total can be checked against them.
			sb.AppendLine("[MATÉRIA-PRIMA]");
			sb.AppendLine(string.Format("QTDE: {0}", def.Materia_Prima.Quantidade));
			sb.AppendLine(string.Format("FATOR: {0}", dFator));
			sb.AppendLine(string.Format("PREÇO: {0:C4}", def.Materia_Prima.Produto.Preco_01));
			sb.AppendLine(string.Format(">>(A) SUBTOTAL: ({0:C4} * {1}) * {2} = {3:C4}", def.Materia_Prima.Produto.Preco_01, dFator, def.Materia_Prima.Quantidade, dPreco_MP_Principal));

			decimal dPreco_Adicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, def.Materia_Prima.Produto.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0, ""));
			// Example: width 35 × 0.10 = 3.50.
			decimal dPreco_Adicional_MM_Largura_Total = Math.Round(def.Materia_Prima.Largura * dPreco_Adicional_MM_Largura, 2, MidpointRounding.AwayFromZero);

			sb.AppendLine(string.Format("PREÇO ADICIONAL POR LARGURA: {0:C4}", dPreco_Adicional_MM_Largura));
			sb.AppendLine(string.Format(">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {0} * {1:C4} = {2:C2}", def.Materia_Prima.Largura, dPreco_Adicional_MM_Largura, dPreco_Adicional_MM_Largura_Total));

			// The sum is rounded to 2 places; e.g. 18.55 + 3.50 = 22.05.
			dPreco_Total = Math.Round(dPreco_Total + dPreco_Adicional_MM_Largura_Total, 2, MidpointRounding.AwayFromZero);

			sb.AppendLine(string.Format("TOTAL: (A) {0:C4} + (B) {1:C4} = {2:C2}", dPreco_Custo_MP_Principal, dPreco_Adicional_MM_Largura_Total, dPreco_Total));

			decimal dPreco_Custo = Math.Round((dCusto_Reposicao * 0.95m), 4, MidpointRounding.AwayFromZero);

			objProduto_Acabado.Atualizar_Preco(1, dPreco_Total, "Util_Gerador.Gerar_Produto_Transmissao()", "ZALVEREN Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);
			objProduto_Acabado.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Gerar_Produto_Transmissao()", "ZALVEREN Gerador de Produtos - Transmissao", Util.Sessao.Sessao_Atual.Build);

			//INSEIR CALCULO NA TABELA...
			SQLEdit sqlEdit = new SQLEdit();

			// Writes the memo into the generation row for this product after the main transaction
			// has committed.
			sqlEdit.Edit("ZALVEREN_Gerador_Produto", "WHERE bkgerador_prod_fkey = '" + _Texto_SQL(objProduto_Acabado.Pkey) + "'", SQLEdit.eType.Edit);
			sqlEdit.Fd("bkgerador_memo", sb.ToString());
			sqlEdit.CreateSQL();

			objConexao.Executar_Sql(sqlEdit.SQL);
		}


		#endregion Produto - Transmissão

		#region Produto - Transporte

		/// <summary>
		/// Creates or updates a conveyor belt product with accessories. It writes closure data into
		/// def, computes the main area and each accessory quantity in place, builds the TAG from
		/// those values, and finds an existing product by prefix, description and TAG. After
		/// saving, rebuilding the sheet from every item, registering and committing, it updates
		/// cost and hands pricing to Formar_Preco_Transporte. Because quantities are rewritten in
		/// place, running it twice on the same def multiplies the talisca quantity again.
		/// </summary>
		public static void Gerar_Produto_Transporte(ConexaoSqlClient objConexao, Definicao_Transporte def, out BriveVan.Objetos.clsProduto objProduto)
		{
			//
			// Pegar informações do tipo de fechamento.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// The closure must be linked to the main material at index 0, or Rows[0] throws before
			// any save.
			sb.Append("SELECT bkfch_sigla, bkfch_nome, bkmptf_adicao_comprimento ");
			sb.Append("FROM ZALVEREN_Tipo_Fechamento ");
			sb.Append("LEFT JOIN ZALVEREN_MP_Tipo_Fechamento ON bkfch_id = bkmptf_bkfch_id ");
			sb.Append("WHERE bkfch_id = '" + _Texto_SQL(def.Tipo_Fechamento_ID) + "'");
			sb.Append("    AND bkmptf_prod_fkey = '" + _Texto_SQL(def.Materias_Prima[0].Produto.Pkey) + "'");

			DataSet ds = objConexao.Carregar_DataSet(sb.ToString());
			string sSigla_Fechamento = ds.Tables[0].Rows[0]["bkfch_sigla"].ToString().Trim();
			string sNome_Fechamento = ds.Tables[0].Rows[0]["bkfch_nome"].ToString().Trim();
			decimal dAdicional_Comprimento = Convert.ToDecimal(ds.Tables[0].Rows[0]["bkmptf_adicao_comprimento"]);

			def.Tipo_Fechamento_Sigla = sSigla_Fechamento;
			def.Tipo_Fechamento_Nome = sNome_Fechamento;
			def.Tipo_Fechamento_Adicional_Comprimento = dAdicional_Comprimento;

			// Same area formula as the other belts; e.g. (3000 + 200) × 800 = 2,560,000, which
			// becomes 2.560.
			def.Materias_Prima[0].Quantidade = Math.Round(((def.Materias_Prima[0].Comprimento + dAdicional_Comprimento) * def.Materias_Prima[0].Largura) / 1000000m, 3, MidpointRounding.AwayFromZero);

			//
			// Pegar variáveis da informação do produto.
			string sProduto_Descricao = def.Descricao;

			// Dot and comma removal reaches the whole description after each dimension insert;
			// [DESC_MP] comes last and keeps its punctuation.
			sProduto_Descricao = sProduto_Descricao.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0")).Replace(".", "").Replace(",", "");
			sProduto_Descricao = sProduto_Descricao.Replace("[SIGLA_FECH]", sSigla_Fechamento);
			sProduto_Descricao = sProduto_Descricao.Replace("[NOME_FECH]", sNome_Fechamento);
			sProduto_Descricao = sProduto_Descricao.Replace("[DESC_MP]", def.Materias_Prima[0].Produto.Descricao);

			// Appended after all placeholders, so the suffix is part of the exact description used
			// in the lookup below.
			if (def.Possui_Acessorios == true)
			{
				sProduto_Descricao += " COM ACESSÓRIOS";
			}

			string sProduto_Codigo = def.Codigo;

			sProduto_Codigo = sProduto_Codigo.Replace("[COD_MP]", def.Materias_Prima[0].Produto.Codigo);
			// Separators are removed only from the formatted number here, so the rest of the code
			// template is unchanged.
			sProduto_Codigo = sProduto_Codigo.Replace("[LARG]", def.Materias_Prima[0].Largura.ToString("N0").Replace(".", "").Replace(",", ""));
			sProduto_Codigo = sProduto_Codigo.Replace("[COMP]", def.Materias_Prima[0].Comprimento.ToString("N0").Replace(".", "").Replace(",", ""));
			sProduto_Codigo = sProduto_Codigo.Replace("[SIGLA_FECH]", sSigla_Fechamento);
			sProduto_Codigo = sProduto_Codigo.Replace("[NOME_FECH]", sNome_Fechamento);

			string sProduto_Codigo_Esquerda = sProduto_Codigo;

			// Prefix before "SEQ(" is used for both lookup and numbering.
			sProduto_Codigo_Esquerda = sProduto_Codigo_Esquerda.CALTARIX_Pegar_Esquerda(sProduto_Codigo_Esquerda.IndexOf("SEQ("));

			//
			// Pegar dados dos acessórios para acesso adiante ao salvar a ficha técnica.
			Util_MP_Item item_mp_guia = def.Pegar_MP_Guia();

			// Guia length is (belt length + closure extra) × number of positions chosen, divided
			// by 1000 and rounded to 3 places. Example: 3000 + 200 with the two lower sides set
			// gives 3200 × 2 = 6400, which becomes 6.400; with no position set it is 0.
			if (item_mp_guia != null)
			{
				int iTotal_Pecas_Guia = 0;

				if (item_mp_guia.Guia_Superior_Esquerda  == true) iTotal_Pecas_Guia += 1;
				if (item_mp_guia.Guia_Superior_Centro    == true) iTotal_Pecas_Guia += 1;
				if (item_mp_guia.Guia_Superior_Direita   == true) iTotal_Pecas_Guia += 1;
				if (item_mp_guia.Guia_Inferior_Esquerda  == true) iTotal_Pecas_Guia += 1;
				if (item_mp_guia.Guia_Inferior_Centro    == true) iTotal_Pecas_Guia += 1;
				if (item_mp_guia.Guia_Inferior_Direita   == true) iTotal_Pecas_Guia += 1;

				item_mp_guia.Quantidade = (def.Materias_Prima[0].Comprimento + dAdicional_Comprimento) * iTotal_Pecas_Guia;

				item_mp_guia.Quantidade = Math.Round(item_mp_guia.Quantidade / 1000m, 3, MidpointRounding.AwayFromZero);
			}

			Util_MP_Item item_mp_sanfona = def.Pegar_MP_Sanfona();

			// Sanfona length is (belt length + 500) × sides chosen / 1000. Example: 3000 with one
			// side gives 3500, which becomes 3.500.
			if (item_mp_sanfona != null)
			{
				decimal dComprimento_Base_Sanfona_Para_Calculo = 500m;
				int iTotal_Pecas_Sanfona = 0;

				if (item_mp_sanfona.Sanfona_Esquerda == true)
				{
					iTotal_Pecas_Sanfona += 1;
				}

				if (item_mp_sanfona.Sanfona_Direita  == true)
				{
					iTotal_Pecas_Sanfona += 1;
				}

				item_mp_sanfona.Quantidade = (def.Materias_Prima[0].Comprimento + dComprimento_Base_Sanfona_Para_Calculo) * iTotal_Pecas_Sanfona;

				item_mp_sanfona.Quantidade = Math.Round(item_mp_sanfona.Quantidade / 1000m, 3, MidpointRounding.AwayFromZero);
			}

			Util_MP_Item item_mp_talisca= def.Pegar_MP_Talisca();

			// Talisca Quantidade is read as a count, multiplied by Talisca_Tamanho and divided by
			// 1000. Example: 20 × 600 = 12,000, which becomes 12.000; Talisca_Quantidade is left
			// untouched for pricing.
			if (item_mp_talisca != null)
			{
				item_mp_talisca.Quantidade = item_mp_talisca.Quantidade * item_mp_talisca.Talisca_Tamanho;

				item_mp_talisca.Quantidade = Math.Round(item_mp_talisca.Quantidade / 1000m, 3, MidpointRounding.AwayFromZero);
			}

			//
			// Pegar TAG
			string sProduto_TAG = def.Pegar_TAG();

			//
			// Buscar produto.
			objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);

			// The TAG has to be built after the accessory quantities above, because they are
			// written into it, and the lookup only finds products that have a generation row with
			// that exact TAG.
			sb = new System.Text.StringBuilder();
			sb.Append("SELECT prod_pkey ");
			sb.Append("FROM ZALVEREN_Gerador_Produto ");
			sb.Append("INNER JOIN Product ON bkgerador_prod_fkey = prod_pkey ");
			sb.Append("WHERE");
			sb.Append("    prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%'");
			sb.Append("    AND prod_desc = '" + _Texto_SQL(sProduto_Descricao) + "'");
			sb.Append("    AND bkgerador_tag = '" + _Texto_SQL(sProduto_TAG) + "'");
			sb.Append("");
			DataSet dataSet = objConexao.Carregar_DataSet(sb.ToString());

			//Carregar o produto...
			if (dataSet.Tables[0].Rows.Count > 0)
			{
				// The first match is reused and keeps its existing code.
				objProduto.Pkey = dataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
				objProduto.Carregar();

				objProduto.Descricao = sProduto_Descricao;
				// The checklist text is generated from def after the closure fields and quantities
				// have been set.
				objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materias_Prima[0].Produto.NCM;
				objProduto.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}
			else
			{
				objProduto.Descricao = sProduto_Descricao;
				objProduto.Descricao_Tecnica_PT = def.Pegar_Descricao_Tecnica(objConexao);
				objProduto.Apelido = sProduto_Descricao;
				objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
				objProduto.Familia_Nivel_3 = def.Materias_Prima[0].Produto.Familia_Nivel_3;
				objProduto.Fabricante = new clsFabricante(null) { ID = "010003" };
				objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item(null) { ID = "04" }; //Produto acabado.
				objProduto.Eh_Servico = false;
				objProduto.Ativo = true;
				objProduto.NCM = def.Materias_Prima[0].Produto.NCM;
				objProduto.CST_Origem = def.Materias_Prima[0].Produto.CST_Origem;
				objProduto.CST_ICMS = def.Materias_Prima[0].Produto.CST_ICMS;
				objProduto.ICMS_Aliquota = def.Materias_Prima[0].Produto.ICMS_Aliquota;
				objProduto.ICMS_Base_Calculo = def.Materias_Prima[0].Produto.ICMS_Base_Calculo;
				objProduto.CST_PIS = def.Materias_Prima[0].Produto.CST_PIS;
				objProduto.PIS_Aliquota = def.Materias_Prima[0].Produto.PIS_Aliquota;
				objProduto.CST_COFINS = def.Materias_Prima[0].Produto.CST_COFINS;
				objProduto.COFINS_Aliquota = def.Materias_Prima[0].Produto.COFINS_Aliquota;
				objProduto.CST_IPI = def.Materias_Prima[0].Produto.CST_IPI;
				objProduto.IPI_Aliquota = def.Materias_Prima[0].Produto.IPI_Aliquota;

				//Gerador do código sequencial...
				string sSQL_Verificar_Codigo = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + _Texto_SQL(sProduto_Codigo_Esquerda) + "%')";

				// Same numbering rule as the other generators.
				int iVerificar_Codigo = Convert.ToInt32(objConexao.Pegar_Campo(sSQL_Verificar_Codigo)) + 1;

				string sSequencia_Codigo = string.Empty;

				if (def.Codigo.IndexOf("SEQ(4)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(4);
				else if (def.Codigo.IndexOf("SEQ(5)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(5);
				else if (def.Codigo.IndexOf("SEQ(6)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(6);
				else if (def.Codigo.IndexOf("SEQ(7)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(7);
				else if (def.Codigo.IndexOf("SEQ(8)") >= 0)
					sSequencia_Codigo = iVerificar_Codigo.ToString().CALTARIX_Preencher_Zeros(8);
				//---------------

				sProduto_Codigo = sProduto_Codigo_Esquerda + sSequencia_Codigo;

				objProduto.Codigo = sProduto_Codigo;

				objConexao.Transacao_Begin();

				objProduto.Salvar();
			}
				
			//
			//Ficha técnica...
			clsProduto_Ficha_Tecnica objProduto_Ficha_Tecnica;

			// Reused sheets are emptied and bound to the current connection; new ones are inserted
			// and linked to the product.
			if (objProduto.Ficha_Tecnica != null)
			{
				objProduto_Ficha_Tecnica = objProduto.Ficha_Tecnica;
				objProduto_Ficha_Tecnica.Conexao = objConexao;
				objProduto_Ficha_Tecnica.Excluir_Itens();
			}
			else 
			{
				objProduto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
				objProduto_Ficha_Tecnica.Fantasma = false;
				objProduto_Ficha_Tecnica.Inserir();

				objProduto.Associar_Ficha_Tecnica(objProduto_Ficha_Tecnica);
			}

			// Each list item becomes a sheet line, so accessories are costed with the quantities
			// computed above.
			foreach (Util_MP_Item mp in def.Materias_Prima) { _Registrar_MP(objConexao, objProduto_Ficha_Tecnica, mp); }

			// Must precede Formar_Preco_Transporte, which updates the memo column of this row.
			_Registrar_Criacao(objConexao, eTipo.Transporte, objProduto, sProduto_TAG);

			objConexao.Transacao_Commit(false);

			//
			// Formar preço
			decimal dCusto_Reposicao = objProduto_Ficha_Tecnica.Pegar_Custo_Reposicao_Itens();

			// Replacement cost is taken from the sheet after the commit.
			objProduto.Atualizar_Custo_Reposicao(dCusto_Reposicao, "Util_Gerador.Formar_Preco_Transporte()", "ZALVEREN Gerador de Produtos - Transporte", Util.Sessao.Sessao_Atual.Build);

			Formar_Preco_Transporte(objConexao, objProduto, def, dCusto_Reposicao);
		}

		/// <summary>
		/// Prices a conveyor belt as the sum of the main material with its band factor, the width
		/// surcharge, the fixed closure labour, and the talisca, guia, grampo and sanfona amounts,
		/// each with its own rule. It writes slot 1 with the total and slot 4 with 95% of cost,
		/// passes the memo to both updates and stores it in the generation row.
		/// </summary>
		private static void Formar_Preco_Transporte(ConexaoSqlClient objConexao,
													BriveVan.Objetos.clsProduto objProduto_Acabado,
													Definicao_Transporte def,
													decimal dCusto_Reposicao)
		{
			//Preco de venda...
			clsProduto objProduto_MP_Principal = def.Materias_Prima[0].Produto;

			// An unopened material connection is replaced with the current one before Preco_01 is
			// loaded.
			if (objProduto_MP_Principal.Conexao.Conexao.State != ConnectionState.Open) { objProduto_MP_Principal.Conexao = objConexao; }
			objProduto_MP_Principal.Carregar_Atributo(objProduto_MP_Principal, "Preco_01");

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			decimal dFator;

			// Only the factor is used; no band or a zero factor gives 1.
			_Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, objProduto_MP_Principal.Pkey, def.Materias_Prima[0].Quantidade, out _, out dFator);

			decimal dPreco_MP_Principal = Math.Round(objProduto_MP_Principal.Preco_01 * dFator * def.Materias_Prima[0].Quantidade, 2, MidpointRounding.AwayFromZero);
			decimal dPreco_Total = dPreco_MP_Principal;
			
			//CALCULO...
			sb.AppendLine("ZALVEREN GERADOR DE PRODUTOS - FORMAÇÃO PREÇO TRANSPORTE");
			// Terms (A) to (G) in the memo match the parts summed into the total.
			sb.AppendLine("[MATÉRIA-PRIMA]");
			sb.AppendLine(string.Format("QTDE: {0}", def.Materias_Prima[0].Quantidade));
			sb.AppendLine(string.Format("FATOR: {0}", dFator));
			sb.AppendLine(string.Format("PREÇO: {0:C4}", objProduto_MP_Principal.Preco_01));
			sb.AppendLine(string.Format(">>(A) SUBTOTAL: ({0:C4} * {1}) * {2} = {3:C4}", objProduto_MP_Principal.Preco_01, dFator, def.Materias_Prima[0].Quantidade, dPreco_MP_Principal));

			decimal dPreco_Adicional_MM_Largura = _Pegar_Preco_Adicional_MM_Largura(objConexao, objProduto_MP_Principal.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0, ""));
			// Example: width 800 × 0.02 = 16.00.
			decimal dPreco_Adicional_MM_Largura_Total = Math.Round(def.Materias_Prima[0].Largura * dPreco_Adicional_MM_Largura, 2, MidpointRounding.AwayFromZero);

			sb.AppendLine(string.Format("PREÇO ADICIONAL POR LARGURA: {0:C4}", dPreco_Adicional_MM_Largura));
			sb.AppendLine(string.Format(">>(B) SUBTOTAL ADICIONAL FECHAMENTO: {0} * {1:C4} = {2:C2}", def.Materias_Prima[0].Largura, dPreco_Adicional_MM_Largura, dPreco_Adicional_MM_Largura_Total));

			// The band reference is the width, and only the fixed amount is used.
			_Pegar_Faixa_ZALVEREN_MP_Tipo_Fechamento_Preco(objConexao, objProduto_MP_Principal.Pkey, def.Tipo_Fechamento_ID.CALTARIX_ToInt32(0, ""), def.Materias_Prima[0].Largura, out decimal dAdicional_Fixo, out _);

			sb.AppendLine(string.Format(">>(C) SUBTOTAL ADICIONAL MÃO-DE-OBRA FECHAMENTO: {0:C4}", dAdicional_Fixo));
			sb.AppendLine();

			//TALISCA...
			decimal dPreco_Talisca = 0;
			// The talisca price uses its own band factor, looked up with the size in thousandths
			// as reference, and it overwrites dFator after the main price has already been
			// computed. Formula: size / 1000 × price × factor × count. Example: 600 / 1000 × 5.00
			// × 1 × 20 = 60.00.
			Util_MP_Item item_mp_talisca = def.Pegar_MP_Talisca();

			if (item_mp_talisca != null)
			{
				item_mp_talisca.Produto.Carregar_Atributo(item_mp_talisca.Produto, "Preco_01");

				_Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, item_mp_talisca.Produto.Pkey, item_mp_talisca.Talisca_Tamanho / 1000m, out _, out dFator);

				dPreco_Talisca = item_mp_talisca.Talisca_Tamanho / 1000m * item_mp_talisca.Produto.Preco_01 * dFator * item_mp_talisca.Talisca_Quantidade;

				sb.AppendLine("[TALISCA]");
				sb.AppendLine(string.Format("FATOR: {0}", dFator));
				sb.AppendLine(string.Format("PREÇO: {0:C4}", item_mp_talisca.Produto.Preco_01));
				sb.AppendLine(string.Format("TAMANHO: {0}", item_mp_talisca.Talisca_Tamanho));
				sb.AppendLine(string.Format("QUANTIDADE: {0}", item_mp_talisca.Talisca_Quantidade));
				sb.AppendLine(string.Format(">>(D) SUBTOTAL: ({0} / 1000) * {1} * {2} * {3} = {4:C4}", item_mp_talisca.Talisca_Tamanho, item_mp_talisca.Produto.Preco_01, dFator, item_mp_talisca.Talisca_Quantidade, dPreco_Talisca));
				sb.AppendLine();
			}

			//GUIA...
			decimal dPreco_Guia = 0;
			// The guia price is quantity × price × its own band factor, looked up with the guia
			// quantity. Example: 6.400 × 3.00 × 1 = 19.20.
			Util_MP_Item item_mp_guia= def.Pegar_MP_Guia();

			if (item_mp_guia != null)
			{
				item_mp_guia.Produto.Carregar_Atributo(item_mp_guia.Produto, "Preco_01");

				decimal dFator_Guia;
				_Pegar_Faixa_ZALVEREN_MP_Qtde_Precos_Efetivo(objConexao, item_mp_guia.Produto.Pkey, item_mp_guia.Quantidade, out _, out dFator_Guia);

				dPreco_Guia = item_mp_guia.Quantidade * item_mp_guia.Produto.Preco_01 * dFator_Guia;

				sb.AppendLine("[GUIA]");
				sb.AppendLine(string.Format("FATOR: {0}", dFator_Guia));
				sb.AppendLine(string.Format("PREÇO: {0:C4}", item_mp_guia.Produto.Preco_01));
				sb.AppendLine(string.Format("QUANTIDADE: {0}", item_mp_guia.Quantidade));
				sb.AppendLine(string.Format(">>(E) SUBTOTAL: {0} * {1:C4} * {2} = {3:C4}", item_mp_guia.Quantidade, item_mp_guia.Produto.Preco_01, dFator_Guia, dPreco_Guia));
				sb.AppendLine();
			}

			//GRAMPO...
			decimal dPreco_Grampo = 0;
			// The grampo price is quantity × price, with no band factor.
			Util_MP_Item item_mp_grampo = def.Pegar_MP_Grampo();

			if (item_mp_grampo != null)
			{
				item_mp_grampo.Produto.Carregar_Atributo(item_mp_grampo.Produto, "Preco_01");

				dPreco_Grampo = item_mp_grampo.Quantidade * item_mp_grampo.Produto.Preco_01;

				sb.AppendLine("[GRAMPO]");
				sb.AppendLine(string.Format("PREÇO: {0:C4}", item_mp_grampo.Produto.Preco_01));
				sb.AppendLine(string.Format("QUANTIDADE: {0}", item_mp_grampo.Quantidade));
				sb.AppendLine(string.Format(">>(F) SUBTOTAL: {0} * {1:C4} = {2:C4}", item_mp_grampo.Quantidade, item_mp_grampo.Produto.Preco_01, dPreco_Grampo));
				sb.AppendLine();
			}

			//SANFONA...
			decimal dPreco_Sanfona = 0;
			// The sanfona price is the computed length × price, with no band factor.
			Util_MP_Item item_mp_sanfona = def.Pegar_MP_Sanfona();

			if (item_mp_sanfona != null)
			{
				item_mp_sanfona.Produto.Carregar_Atributo(item_mp_sanfona.Produto, "Preco_01");

				dPreco_Sanfona = item_mp_sanfona.Quantidade * item_mp_sanfona.Produto.Preco_01;

				sb.AppendLine("[SANFONA]");
				sb.AppendLine(string.Format("PREÇO: {0:C4}", item_mp_sanfona.Produto.Preco_01));
				sb.AppendLine(string.Format("QUANTIDADE: {0}", item_mp_sanfona.Quantidade));
				sb.AppendLine(string.Format(">>(G) SUBTOTAL: {0} * {1:C4} = {2:C4}", item_mp_sanfona.Quantidade, item_mp_sanfona.Produto.Preco_01, dPreco_Sanfona));
				sb.AppendLine();
			}

			//Total...
			dPreco_Total = dPreco_MP_Principal + dPreco_Adicional_MM_Largura_Total + dAdicional_Fixo + dPreco_Talisca + dPreco_Guia + dPreco_Grampo + dPreco_Sanfona;
			
			// Only the sum of the seven parts is rounded to 2 places; the accessory subtotals stay
			// unrounded until here.
			dPreco_Total = Math.Round(dPreco_Total, 2, MidpointRounding.AwayFromZero);

			sb.AppendLine(string.Format("TOTAL: (A) {0:C4} + (B) {1:C4} + (C) {2:C4} + (D) {3:C4} + (E) {4:C4} + (F) {5:C4} + (G) {6:C4} = {7:C2}", 
												dPreco_MP_Principal, dPreco_Adicional_MM_Largura_Total, dAdicional_Fixo,
												dPreco_Talisca, dPreco_Guia, dPreco_Grampo, dPreco_Sanfona,
												dPreco_Total));
			
			// Slot 4 price is 95% of replacement cost, rounded to 4 places.
			decimal dPreco_Custo = Math.Round((dCusto_Reposicao * 0.95m), 4, MidpointRounding.AwayFromZero);

			objProduto_Acabado.Atualizar_Preco(1, dPreco_Total, "Util_Gerador.Formar_Preco_Transporte()", sb.ToString(), Util.Sessao.Sessao_Atual.Build);
			objProduto_Acabado.Atualizar_Preco(4, dPreco_Custo, "Util_Gerador.Formar_Preco_Transporte()", sb.ToString(), Util.Sessao.Sessao_Atual.Build);

			//INSEIR CALCULO NA TABELA...
			SQLEdit sqlEdit = new SQLEdit();
			
			// Stores the same memo in the generation row inserted by _Registrar_Criacao, after the
			// main transaction has committed.
			sqlEdit.Edit("ZALVEREN_Gerador_Produto", "WHERE bkgerador_prod_fkey = '" + _Texto_SQL(objProduto_Acabado.Pkey) + "'", SQLEdit.eType.Edit);
			sqlEdit.Fd("bkgerador_memo", sb.ToString());
			sqlEdit.CreateSQL();

			objConexao.Executar_Sql(sqlEdit.SQL);
		}

		#endregion Produto - Transporte
	}
}
