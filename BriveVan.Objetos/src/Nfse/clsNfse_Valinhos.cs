/*
 * Builds an NFSe batch in the record layout of CALTARIX.NFSe.Schemas.Valinhos from a list of
 * invoices, and stores reply data back in the database. Monta_Envio_Lote fills the header records
 * from the first invoice and adds one clsRegistro_2 per invoice. It then sets the trailer's
 * cancellation count and has the clsNFSe object generate its XML. Processa_Retorno walks the
 * NOTA_FISCAL elements of a reply file and passes each note's number, RPS and code to
 * Update_Nota_XML_Retorno. That method runs the same stored procedure name as the Sigis class,
 * with no date parameter.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Funcoes;
using CALTARIX.NFSe.Schemas.Valinhos;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Xml;

namespace BriveVan.Objetos.Nfse
{
	public class clsNfse_Valinhos : ClasseBase
	{

		public clsNfse_Valinhos(clsSessao objSessao, string sString_Conexao)
			: base(objSessao, sString_Conexao)
		{


		}

		public clsNfse_Valinhos(clsSessao objSessao, ConexaoSqlClient objConexao)
			: base(objSessao, objConexao)
		{


		}




		private void Salvar()
		{
		}

		private void Carregar()
		{
		}

		public void Monta_Envio_Lote(List<clsNota_Fiscal_Propria> objNotas_Fiscais)
		{
			// All header data comes from the first invoice, so an empty list throws
			// ArgumentOutOfRangeException. Its issue date serves both as generation date and as
			// month/year of the notes.
			clsNFSe		objEnviar_Lote = new CALTARIX.NFSe.Schemas.Valinhos.clsNFSe(objNotas_Fiscais[0].Serie_Fiscal.NFSe_Caminho_Remessa);

			objEnviar_Lote.CPF_CNPJ_Emitente = Texto.Pegar_Numeros(objNotas_Fiscais[0].Filial.CNPJ);
			objEnviar_Lote.Numero_Lote = objNotas_Fiscais[0].Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno.ToString();
			objEnviar_Lote.Registro_0.Data_Geracao_TXT = objNotas_Fiscais[0].Data_Emissao;
			objEnviar_Lote.Registro_0.Mes_Ano_Notas = objNotas_Fiscais[0].Data_Emissao;
			objEnviar_Lote.Registro_1.CPF_CNPJ_Emitente = Texto.Pegar_Numeros(objNotas_Fiscais[0].Filial.CNPJ);

			clsRegistro_2 objRegistro_2;

			foreach (clsNota_Fiscal_Propria objNota_Fiscal in objNotas_Fiscais)
			{
				objRegistro_2 = new clsRegistro_2();

				objRegistro_2.Razao_Social_Destinatario = objNota_Fiscal.Destinatario.Cliente.Razao_Social;
				objRegistro_2.Serie_RPS = "NFS";
				objRegistro_2.Numero_RPS = Texto.Pegar_Texto_Largura_Fixa(objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS.ToString(), 10);
				objRegistro_2.Data_Emissao = objNota_Fiscal.Data_Emissao;

				// A client whose commercial address has UF "EX" is flagged foreign. The UF sent
				// below also comes from that commercial address, while city and country come from
				// the recipient address.
				if (objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.UF.Sigla == "EX")
				{
					objRegistro_2.Destinatario_Estrangeiro = "S";
				}
				else
				{
					objRegistro_2.Destinatario_Estrangeiro = "N";
				}
				// Any non-empty CNPJ string, valid or not, makes the recipient "J". Only an empty
				// CNPJ falls back to the CPF.
				if (objNota_Fiscal.Destinatario.CNPJ != string.Empty)
				{
					objRegistro_2.Tipo_Pessoa = "J";
					objRegistro_2.CPF_CNPJ_Destinatario = objNota_Fiscal.Destinatario.CNPJ.Trim();
				}
				else
				{
					objRegistro_2.Tipo_Pessoa = "F";
					objRegistro_2.CPF_CNPJ_Destinatario = objNota_Fiscal.Destinatario.CPF.Trim();
				}
				objRegistro_2.Razao_Social_Destinatario = objNota_Fiscal.Destinatario.Razao_Social;
				objRegistro_2.IM_Destinatario = objNota_Fiscal.Destinatario.IM;
				objRegistro_2.IE_Destinatario = objNota_Fiscal.Destinatario.IE;
				objRegistro_2.Endereco_Destinatario = objNota_Fiscal.Destinatario.Endereco.Logradouro;
				objRegistro_2.Numero_Destinatario = int.Parse(Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Endereco.Numero), 6, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita));
				objRegistro_2.Complemento_Destinatario = objNota_Fiscal.Destinatario.Endereco.Complemento;
				// The CEP is parsed as it is stored, so a CEP holding anything other than digits,
				// such as a hyphen, makes int.Parse throw FormatException.
				objRegistro_2.CEP_Destinatario = int.Parse(objNota_Fiscal.Destinatario.Endereco.CEP);
				objRegistro_2.Bairro_Destinatario = objNota_Fiscal.Destinatario.Endereco.Bairro;
				objRegistro_2.Cidade_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
				objRegistro_2.UF_Destinatario = objNota_Fiscal.Destinatario.Cliente.Endereco_Comercial.Cidade.UF.Sigla;
				objRegistro_2.Pais_Destinatario = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome;
				objRegistro_2.Telefone_Destinatario = objNota_Fiscal.Destinatario.Telefone;
				objRegistro_2.Email_Destinatario = objNota_Fiscal.Destinatario.Email_NFe;
				objRegistro_2.Valor_Deducao = 0;
				objRegistro_2.Aliquota_ISS = 0;
				objRegistro_2.Valor_ISS = 0;
				objRegistro_2.Base_Calculo_PIS = 0;
				objRegistro_2.Aliquota_PIS = 0;
				objRegistro_2.Valor_PIS = (double)objNota_Fiscal.PIS_Valor;
				objRegistro_2.Base_Calculo_COFINS = 0;
				objRegistro_2.Aliquota_COFINS = 0;
				objRegistro_2.Valor_COFINS = (double)objNota_Fiscal.COFINS_Valor;
				objRegistro_2.Base_Calculo_CSLL = 0;
				objRegistro_2.Aliquota_CSLL = 0;
				objRegistro_2.Valor_CSLL = 0;

				// IRRF at 1.5% applies only to a legal-person client with ISSQN_Retido_Fonte set
				// whose 1.5% of the total plus CSLL, COFINS and PIS exceeds 9.999. Total 500 with
				// PIS 3.25 and COFINS 15 gives 7.5 + 0 + 15 + 3.25 = 25.75, so Valor_IRRF = 7.5;
				// otherwise the IRRF fields are zero.
				if (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
				{
					if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte)
					{
						objRegistro_2.Aliquota_IRRF = 1.5;
						double dValor = ((((double)objNota_Fiscal.Total_Nota * objRegistro_2.Aliquota_IRRF) / 100) + (objRegistro_2.Valor_CSLL)
								+ (objRegistro_2.Valor_COFINS) + (objRegistro_2.Valor_PIS));
						if (dValor > 9.999)
						{
							objRegistro_2.Base_Calculo_IRRF = (double)objNota_Fiscal.Total_Nota;
							objRegistro_2.Aliquota_IRRF = 1.5;
							objRegistro_2.Valor_IRRF = ((double)objNota_Fiscal.Total_Nota * objRegistro_2.Aliquota_IRRF) / 100;
						}
						else
						{
							objRegistro_2.Base_Calculo_IRRF = 0;
							objRegistro_2.Aliquota_IRRF = 0;
							objRegistro_2.Valor_IRRF = 0;
						}
					}
					else
					{
						objRegistro_2.Base_Calculo_IRRF = 0;
						objRegistro_2.Aliquota_IRRF = 0;
						objRegistro_2.Valor_IRRF = 0;
					}
				}
				else
				{
					objRegistro_2.Base_Calculo_IRRF = 0;
					objRegistro_2.Aliquota_IRRF = 0;
					objRegistro_2.Valor_IRRF = 0;
				}
				objRegistro_2.Base_Calculo_INSS = 0;
				objRegistro_2.Aliquota_INSS = 0;
				objRegistro_2.Valor_INSS = 0;
				// The Simples_Nacional regime is sent as "S"; every other tax regime is sent as
				// "V".
				if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
				{
					objRegistro_2.Regime = "S";
				}
				else
				{
					objRegistro_2.Regime = "V";
				}
				objRegistro_2.Retencao_ISS = "N";
				objRegistro_2.NF_Cancelada = "N";

				string sForma_Pagamento = "BOLETO";

				string sParcelas = string.Empty;

				// Only the first title is checked. With no titles, or with a first title lacking
				// Tipo_Pagamento, the form of payment stays "BOLETO".
				foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
				{
					if (objTitulo_Receber.Tipo_Pagamento != null)
						sForma_Pagamento = objTitulo_Receber.Tipo_Pagamento.Nome;

					break;
				}
				objRegistro_2.Forma_Pagamento = sForma_Pagamento;

				// Every item counts here. Valor_Servico adds each item's Total_Produto_Servico to
				// the record's starting value, each description is appended after a '|', and
				// Classificacao_Servico ends as the last item's service list ID.
				foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
				{
					objRegistro_2.Classificacao_Servico = objItem.Produto.Lista_Servico.ID;

					objRegistro_2.Descricao_Servico += "|" + objItem.Descricao;
					objRegistro_2.Valor_Servico += (double)objItem.Total_Produto_Servico;
				}
				// With items A and B and one title, the description becomes "|A|B||Parcela:
				// dd/MM/yyyy - value|Observações: " followed by the notes. Each title's value is
				// formatted with culture-dependent "n2".
				objRegistro_2.Descricao_Servico += "|";
				foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
				{
					sParcelas += "|Parcela: " + objTitulo_Receber.Vencimento_Atual.ToString("dd/MM/yyyy") + " - " + objTitulo_Receber.Valor_Liquido.ToString("n2");

				}
				objRegistro_2.Descricao_Servico += sParcelas;
				objRegistro_2.Descricao_Servico += "|";
				objRegistro_2.Descricao_Servico += "Observações: " + objNota_Fiscal.Observacoes;

				objRegistro_2.Valor_Total_NFSe = (double)objNota_Fiscal.Total_Nota;

				objEnviar_Lote.Registro_2.Add(objRegistro_2);
			}

			// Each record sets NF_Cancelada to "N", so the trailer's cancellation count is 0.
			objEnviar_Lote.Registro_9.Qtde_NFSe_Cancelemento = 0;

			objEnviar_Lote.Gerar_Xml_Envio_Lote();

		}

		public void Processa_Retorno(string sCaminho_XML)
		{
			XmlDocument xDoc = new XmlDocument();
			xDoc.XmlResolver = null;
			// The verbatim '@' on a variable name has no effect. A null resolver stops Load from
			// fetching external DTDs or entities.
			xDoc.Load(@sCaminho_XML);

			string sNumero_Nota = string.Empty;
			string sRPS = string.Empty;
			string sCodigo = string.Empty;
			XmlNode xNotas = xDoc.GetElementsByTagName("NFES")[0];
			XmlNode xNota;

			foreach (XmlNode xNotas_Nota in xNotas.ChildNodes)
			{
				// Only children of the first NFES element that are named NOTA_FISCAL are handled;
				// other children are skipped.
				if (xNotas_Nota.Name == "NOTA_FISCAL")
				{
					// The values are reset per note.
					sNumero_Nota = string.Empty;
					sRPS = string.Empty;
					sCodigo = string.Empty;

					xNota = xNotas_Nota;

					// The locals are crossed by name: codigo goes into sRPS and rps into sCodigo.
					// The call below passes them crossed again, so rps reaches
					// @fiex_nfse_numero_rps and codigo reaches @fiou_nfe_protocolo.
					foreach (XmlNode xNota_Nota in xNota.ChildNodes)
					{
						if (xNota_Nota.NodeType == XmlNodeType.Element)
						{
							if (xNota_Nota.FirstChild != null)
							{
								if (xNota_Nota.Name == "numero_nf")
								{
									sNumero_Nota = xNota_Nota.FirstChild.Value;
								}
								if (xNota_Nota.Name == "codigo")
								{
									sRPS = xNota_Nota.FirstChild.Value;
								}
								if (xNota_Nota.Name == "rps")
								{
									sCodigo = xNota_Nota.FirstChild.Value;
								}
							}
						}
					}
					Update_Nota_XML_Retorno(sNumero_Nota, sCodigo, sRPS);
				}
			}
		}

		/// <summary>
		/// The RPS is sent as Int after '\n' is removed. Convert.ToInt32 throws FormatException
		/// when it is empty, as for a note without rps, or non-numeric, and throws
		/// OverflowException beyond Int32 range. Database errors are rethrown through
		/// Erros.Traduzir_Erro.
		/// </summary>
		private void Update_Nota_XML_Retorno(string sNumero_Nota, string sNumero_RPS, string sCodigo_Autenticacao)
		{
			CALTARIX.Stored_Procedure objCommand = new CALTARIX.Stored_Procedure("sp_clsNfse_Valinhos_Update_XML_Retorno");

			objCommand.Adicionar_Parametro("@fiou_docu_numb", System.Data.SqlDbType.VarChar, sNumero_Nota.Replace("\n", string.Empty), false);
			objCommand.Adicionar_Parametro("@fiex_nfse_numero_rps", System.Data.SqlDbType.Int, Convert.ToInt32(sNumero_RPS.Replace("\n", string.Empty)), false);
			objCommand.Adicionar_Parametro("@fiou_nfe_protocolo", System.Data.SqlDbType.VarChar, sCodigo_Autenticacao.Replace("\n", string.Empty), false);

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
