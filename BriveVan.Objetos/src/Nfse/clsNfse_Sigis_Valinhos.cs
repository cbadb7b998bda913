/*
 * Builds an NFSe submission batch in the Sigis schema from a list of invoices, and writes the
 * municipality's reply back to the database. Monta_Envio_Lote turns each invoice into one clsNFSe
 * inside a clsLote, then has the lote generate its XML. The lote's path, sender and batch number
 * come from the first invoice. Processa_Retorno reads a reply file and passes each note's number,
 * RPS, code and issue date to Update_Nota_XML_Retorno, which runs a stored procedure on the
 * connection held by the base class. The two public methods share no state.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;
using CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Xml;

namespace BriveVan.Objetos.Nfse
{
	public class clsNfse_Sigis_Valinhos : ClasseBase
	{

		public clsNfse_Sigis_Valinhos(clsSessao objSessao, string sString_Conexao)
			: base(objSessao, sString_Conexao)
		{


		}

		public clsNfse_Sigis_Valinhos(clsSessao objSessao, ConexaoSqlClient objConexao)
			: base(objSessao, objConexao)
		{


		}


		private bool Carregado
		{
			get { return myCarregado; }
		}

		private void Salvar()
		{
		}

		private void Carregar()
		{
		}

		public void Monta_Envio_Lote(List<clsNota_Fiscal_Propria> objNotas_Fiscais)
		{
			// Index 0 supplies the remittance path, sender CNPJ and batch number for the whole
			// batch, so the list must not be empty; an empty list throws
			// ArgumentOutOfRangeException.
			clsLote objEnviar_Lote = new CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsLote(objNotas_Fiscais[0].Serie_Fiscal.NFSe_Caminho_Remessa);

			objEnviar_Lote.CPF_CNPJ_Remetente = Texto.Pegar_Numeros(objNotas_Fiscais[0].Filial.CNPJ);
			objEnviar_Lote.Numero_Lote = objNotas_Fiscais[0].Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno.ToString();

			clsNFSe objNFSe;

			foreach (clsNota_Fiscal_Propria objNota_Fiscal in objNotas_Fiscais)
			{
				objNFSe = new CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb.clsNFSe();

				objNFSe.CNPJ_CPF_Prestador = Texto.Pegar_Numeros(objNota_Fiscal.Filial.CNPJ);

				// Only a CNPJ that passes CALTARIX_Eh_CNPJ_Valido makes the recipient "J". An
				// empty or malformed CNPJ sends "F" with the CPF instead.
				if (objNota_Fiscal.Destinatario.CNPJ.CALTARIX_Eh_CNPJ_Valido())
				{
					objNFSe.Pessoa_Destinatario = "J";
					objNFSe.CNPJ_CPF_Destinatario = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.CNPJ);
				}
				else
				{
					objNFSe.Pessoa_Destinatario = "F";
					objNFSe.CNPJ_CPF_Destinatario = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.CPF);
				}

				objNFSe.Exterior_Dest = "0";
				objNFSe.IE_Destinatario = objNota_Fiscal.Destinatario.IE;
				objNFSe.IM_Destinatario = objNota_Fiscal.Destinatario.IM;
				objNFSe.Razao_Social_Destinatario = objNota_Fiscal.Destinatario.Razao_Social;
				objNFSe.Endereco_Destinatario = objNota_Fiscal.Destinatario.Endereco.Logradouro;
				objNFSe.Numero_Ende_Destinatario = Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Endereco.Numero), 10, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
				objNFSe.Complemento_Ende_Destinatario = objNota_Fiscal.Destinatario.Endereco.Complemento;
				objNFSe.Bairro_Destinatario = objNota_Fiscal.Destinatario.Endereco.Bairro;
				objNFSe.CEP_Destinatario = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Endereco.CEP);
				objNFSe.Cidade_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
				// The state, city and country all come from the recipient address.
				objNFSe.UF_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
				objNFSe.Pais_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome;
				objNFSe.Fone_Destinatario = objNota_Fiscal.Destinatario.Telefone;
				objNFSe.Email_Destinatario = objNota_Fiscal.Destinatario.Email_NFe;

				// Note value and service value are both the invoice total with no deduction, so
				// Valor_ISS below is based on the full total.
				objNFSe.Valor_NF = objNota_Fiscal.Total_Nota;
				objNFSe.Deducao = 0;
				objNFSe.Valor_Servico = objNota_Fiscal.Total_Nota;
				objNFSe.Data_Emissao = objNota_Fiscal.Data_Emissao;

				string sForma_Pagamento = "BOLETO";

				// Only the first receivable title is checked. With no titles, or with a first
				// title lacking Tipo_Pagamento, the form of payment stays "BOLETO".
				foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
				{
					if (objTitulo_Receber.Tipo_Pagamento != null)
						sForma_Pagamento = objTitulo_Receber.Tipo_Pagamento.Nome;

					break;
				}

				objNFSe.Forma_De_Pagamento = sForma_Pagamento;

				string sDescricao_Servico = string.Empty;

				// The loop breaks after one pass, so the first item alone sets the service ID, the
				// NBS code and the ISS rate for the note. Codigo_Tributacao_Municipio needs a '|':
				// "A|B" gives ID "A" and NBS "B", and without a '|' index [1] throws
				// IndexOutOfRangeException.
				foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
				{
					objNFSe.ID_Codigo_Servico = objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio.Split('|')[0].ToString();
					objNFSe.Codigo_NBS = objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio.Split('|')[1].ToString();


					sDescricao_Servico += "|" + objItem.Descricao;

					objNFSe.Aliq_ISS = objItem.ISS_Aliquota;

					break;
				}

				string sParcelas = string.Empty;

				foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
				{
					sParcelas += "|Parcela: " + objTitulo_Receber.Vencimento_Atual.ToString("dd/MM/yyyy") + " - " + objTitulo_Receber.Valor_Liquido.ToString("n2");

				}

				// The description is '|' plus the first item's text, then one "|Parcela:
				// dd/MM/yyyy - value" segment per title (value in culture-dependent "n2"), then
				// "|Observações: " and the notes.
				objNFSe.Descricao = sDescricao_Servico + sParcelas + "|Observações: " + objNota_Fiscal.Observacoes;


				objNFSe.Cancelada = "N";
				objNFSe.ISS_Retido = "N";

				// The rate is a percentage: a total of 1000 at rate 2 gives 1000 * 0.02 = 20.
				objNFSe.Valor_ISS = (objNota_Fiscal.Total_Nota * (objNFSe.Aliq_ISS / 100));
				objNFSe.RPS = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS.ToString();
				objNFSe.Serie_RPS = "NFS";
				objNFSe.Sistema_Gerador = "BriveVan";

				// The place of service comes from the first invoice's branch, for every note in
				// the batch.
				objNFSe.Pais_Local_Prest = objNotas_Fiscais[0].Filial.Endereco.Cidade.Pais.Nome;
				objNFSe.Cidade_Local_Prest = objNotas_Fiscais[0].Filial.Endereco.Cidade.Nome;
				objNFSe.UF_Local_Prest = objNotas_Fiscais[0].Filial.Endereco.Cidade.UF.Sigla;

				// These are set before the item loop so that a note with no items still carries
				// PIS, COFINS and zeroed withholdings.
				objNFSe.BC_PIS = 0;
				objNFSe.Aliq_PIS = 0;
				objNFSe.Valor_PIS = objNota_Fiscal.PIS_Valor;

				objNFSe.BC_COFINS = 0;
				objNFSe.Aliq_COFINS = 0;
				objNFSe.Valor_COFINS = objNota_Fiscal.COFINS_Valor;

				objNFSe.BC_CSLL = 0;
				objNFSe.Aliq_CSLL = 0;
				objNFSe.Valor_CSLL = 0;

				objNFSe.BC_IRRF = 0;
				objNFSe.Aliq_IRRF = 0;
				objNFSe.Valor_IRRF = 0;

				objNFSe.BC_INSS = 0;
				objNFSe.Aliq_INSS = 0;
				objNFSe.Valor_INSS = 0;

				foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
				{
					objNFSe.BC_PIS = 0;
					objNFSe.Aliq_PIS = 0;
					objNFSe.Valor_PIS = objNota_Fiscal.PIS_Valor;

					objNFSe.BC_COFINS = 0;
					objNFSe.Aliq_COFINS = 0;
					objNFSe.Valor_COFINS = objNota_Fiscal.COFINS_Valor;

					objNFSe.BC_CSLL = 0;
					objNFSe.Aliq_CSLL = 0;
					objNFSe.Valor_CSLL = 0;

					objNFSe.BC_IRRF = 0;
					objNFSe.Aliq_IRRF = 0;
					objNFSe.Valor_IRRF = 0;

					objNFSe.BC_INSS = 0;
					objNFSe.Aliq_INSS = 0;
					objNFSe.Valor_INSS = 0;

					// IRRF at 1.5% applies only to a legal-person client with ISSQN_Retido_Fonte
					// set, and only when 1.5% of the total plus CSLL, COFINS and PIS exceeds
					// 9.999. Total 1000 with PIS 6.5 and COFINS 30 gives 15 + 0 + 30 + 6.5 = 51.5,
					// so Valor_IRRF = 15. Total 200 with neither gives 3, so the IRRF fields are
					// zeroed.
					if (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
					{
						if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte)
						{
							objNFSe.Aliq_IRRF = 1.5;
							double dValor = (((objNota_Fiscal.Total_Nota * objNFSe.Aliq_IRRF) / 100) + (objNFSe.Valor_CSLL)
									+ (objNFSe.Valor_COFINS) + (objNFSe.Valor_PIS));
							if (dValor > 9.999)
							{
								objNFSe.BC_IRRF = objNota_Fiscal.Total_Nota;
								objNFSe.Aliq_IRRF = 1.5;
								objNFSe.Valor_IRRF = (objNota_Fiscal.Total_Nota * objNFSe.Aliq_IRRF) / 100;
							}
							else
							{
								objNFSe.BC_IRRF = 0;
								objNFSe.Aliq_IRRF = 0;
								objNFSe.Valor_IRRF = 0;
							}
						}
						else
						{
							objNFSe.BC_IRRF = 0;
							objNFSe.Aliq_IRRF = 0;
							objNFSe.Valor_IRRF = 0;
						}
					}
					else
					{
						objNFSe.BC_IRRF = 0;
						objNFSe.Aliq_IRRF = 0;
						objNFSe.Valor_IRRF = 0;
					}

					break;
				}

				objNFSe.Exterior_Prestacao_Servico = "0";

				objEnviar_Lote.NFe.Add(objNFSe);
			}

			objEnviar_Lote.Gerar_Xml_Envio_Lote();

		}

		public void Processa_Retorno(string sCaminho_XML)
		{
			XmlDocument xDoc = new XmlDocument();
			// A null resolver keeps Load from fetching external DTDs or entities named in the
			// file.
			xDoc.XmlResolver = null;
			xDoc.Load(sCaminho_XML);

			string sNumero_Nota = string.Empty;
			string sData_Emissao = string.Empty;
			string sCodigo = string.Empty;
			string sRPS = string.Empty;
			// Only the first notafiscal_lote is read. If there is none, the indexer yields null
			// and nothing is updated.
			XmlNode xNotas = xDoc.GetElementsByTagName("notafiscal_lote")[0];

			if (xNotas != null)
			{
				foreach (XmlNode xNota_Nota in xNotas.SelectNodes("notafiscal"))
				{
					// Reset for each note so that a field missing from one note is sent empty
					// rather than repeating the previous note's value.
					sNumero_Nota = string.Empty;
					sCodigo = string.Empty;
					sRPS = string.Empty;
					sData_Emissao = string.Empty;

					foreach (XmlNode xNota in xNota_Nota.ChildNodes)
					{
						// Elements without a child node are skipped, only the first child's Value
						// (the text) is read, and unlisted names are ignored.
						if (xNota.NodeType == XmlNodeType.Element && xNota.FirstChild != null)
						{
							switch (xNota.Name)
							{
								case "numero_nf":
									sNumero_Nota = xNota.FirstChild.Value;
									break;
								case "codigo":
									sCodigo = xNota.FirstChild.Value;
									break;
								case "rps":
									sRPS = xNota.FirstChild.Value;
									break;
								case "data_emissao":
									sData_Emissao = xNota.FirstChild.Value;
									break;
							}
						}
					}
					Update_Nota_XML_Retorno(sNumero_Nota, sRPS, sCodigo, sData_Emissao);
				}
			}
		}

		/// <summary>
		/// Each string has '\n' removed. Convert.ToDateTime uses the current culture, so an empty
		/// or unparsable date throws FormatException before the procedure runs. Database errors are
		/// rethrown through Erros.Traduzir_Erro.
		/// </summary>
		private void Update_Nota_XML_Retorno(string sNumero_Nota, string sNumero_RPS, string sCodigo_Autenticacao, string sData_Emissao)
		{
			CALTARIX.Stored_Procedure objCommand = new CALTARIX.Stored_Procedure("sp_clsNfse_Valinhos_Update_XML_Retorno");

			objCommand.Adicionar_Parametro("@fiou_docu_numb", System.Data.SqlDbType.VarChar, sNumero_Nota.Replace("\n", string.Empty), false);
			objCommand.Adicionar_Parametro("@fiex_nfse_numero_rps", System.Data.SqlDbType.VarChar, sNumero_RPS.Replace("\n", string.Empty), false);
			objCommand.Adicionar_Parametro("@fiou_nfe_protocolo", System.Data.SqlDbType.VarChar, sCodigo_Autenticacao.Replace("\n", string.Empty), false);
			objCommand.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", System.Data.SqlDbType.DateTime, System.Convert.ToDateTime(sData_Emissao), false);

			try
			{
				base.myConexao.Executar_Stored_Procedure(objCommand);
			}
			catch (Exception Exc)
			{
				throw Erros.Traduzir_Erro(Exc);
			}
		}

	}
}
