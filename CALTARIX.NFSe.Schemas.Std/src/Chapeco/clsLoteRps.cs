/*
 * Writes XML request files for an NFSe web service from a batch of RPS records in ListaRps plus
 * the provider's CNPJ and municipal registration stored on the batch. The constructor fixes the
 * output folder and the shared writer settings. Each Gerar_Xml_ method then writes one file whose
 * name joins that folder, the CNPJ and a number or protocol, and it returns nothing. The batch
 * submission walks every RPS and every service inside it. The situation, by-RPS, NFSe and cancel
 * requests read only ListaRps[0], so the list must hold at least one entry before they run. The
 * lot query instead uses the batch's own Protocolo and Numero_Rps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace CALTARIX.NFSe.Schemas.Std.Chapeco
{
    public class clsLoteRps
	{
		/// <summary>
		/// Path is prepended to every file name exactly as given, with no separator added, so it
		/// must already end in a directory separator or the CNPJ is glued onto the last folder
		/// name.
		/// </summary>
		public clsLoteRps(string Path)
		{
			myPath = Path;
			oSettings = new XmlWriterSettings();
			oEncoding = new UTF8Encoding(false);
			oSettings.Encoding = oEncoding;
			// Indent is on but IndentChars is empty, so each element starts on its own line with
			// no leading spaces.
			oSettings.Indent = true;
			oSettings.IndentChars = "";
			oSettings.NewLineOnAttributes = false;
			oSettings.OmitXmlDeclaration = false;
			// This assignment replaces the encoding set a few lines above, so the writers use
			// System.Text.Encoding.UTF8.
			oSettings.Encoding = System.Text.Encoding.UTF8;
		}

		#region Atributos

		private string myPath = string.Empty;

		/// <summary>
		/// Shared by every Gerar_Xml_ method; each one opens a new writer with these settings.
		/// </summary>
		private XmlWriterSettings oSettings;
		private UTF8Encoding oEncoding;

		/// <summary>
		/// Used padded to six digits in the submission file name and unpadded in the LoteRps Id and
		/// NumeroLote element.
		/// </summary>
		private int myNumeroLote = 0;
		private string myCnpj = string.Empty;
		private string myInscricaoMunicipal = string.Empty;
		/// <summary>
		/// Written into QuantidadeRps exactly as set; it is not derived from ListaRps.Count, so the
		/// caller has to keep the two in step.
		/// </summary>
		private int myQuantidadeRps = 0;
		/// <summary>
		/// Read only by Gerar_Xml_ConsultarLoteRpsEnvio, to build its file name.
		/// </summary>
		private int myNumero_Rps = 0;

		private List<clsListaRps> myListaRps = new List<clsListaRps>();
		/// <summary>
		/// Batch-level protocol read by Gerar_Xml_ConsultarLoteRpsEnvio; the situation query reads
		/// ListaRps[0].Protocolo instead.
		/// </summary>
		private string myProtocolo = string.Empty;

		#endregion Atributos

		#region Propriedades

		public int NumeroLote
		{
			get { return myNumeroLote; }
			set { myNumeroLote = value; }
		}

		public string Cnpj
		{
			get { return myCnpj; }
			set { myCnpj = value; }
		}

		public string InscricaoMunicipal
		{
			get { return myInscricaoMunicipal; }
			set { myInscricaoMunicipal = value; }
		}

		public int QuantidadeRps
		{
			get { return myQuantidadeRps; }
			set { myQuantidadeRps = value; }
		}

		public int Numero_Rps
		{
			get { return myNumero_Rps; }
			set { myNumero_Rps = value; }
		}

		public List<clsListaRps> ListaRps
		{
			get { return myListaRps; }
			set { myListaRps = value; }
		}

		public string Protocolo
		{
			get { return myProtocolo; }
			set { myProtocolo = value; }
		}

		#endregion Propriedades

		/// <summary>
		/// Writes the full lot submission with one Rps/InfDeclaracaoPrestacaoServico block per item
		/// of ListaRps, in list order. With an empty list it still writes a valid ListaRps element
		/// with no children.
		/// </summary>
		public void Gerar_Xml_Envio_Lote()
		{
			// en-US keeps the decimal point a period whatever the machine culture, so 1234.5m with
			// "f2" becomes "1234.50".
			CultureInfo oCultura = new CultureInfo("en-US");

			XmlWriterSettings oSetting = new XmlWriterSettings();
			oSetting.Encoding = System.Text.Encoding.UTF8;
			oSetting.Indent = false;

			// For Cnpj "11222333000181" and NumeroLote 42 the file is Path +
			// "11222333000181000042-env-loterps.xml".
			using (XmlWriter oEscritor = XmlWriter.Create(myPath + this.Cnpj + NumeroLote.ToString("000000") + "-env-loterps.xml", oSettings))
			{
				oEscritor.WriteStartDocument();
				oEscritor.WriteStartElement("EnviarLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");
				oEscritor.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
				oEscritor.WriteAttributeString("xmlns", "xds", null, "http://www.w3.org/2001/XMLSchema");
				oEscritor.WriteStartElement("LoteRps");
				// The Id is unpadded: lot 42 gives "Lote42".
				oEscritor.WriteAttributeString("Id", "Lote" + this.myNumeroLote.ToString());
				oEscritor.WriteAttributeString("versao", "2.04");
				oEscritor.WriteElementString("NumeroLote", this.NumeroLote.ToString());
				oEscritor.WriteStartElement("Prestador");
				oEscritor.WriteStartElement("CpfCnpj");
				oEscritor.WriteElementString("Cnpj", this.Cnpj);
				oEscritor.WriteEndElement();
				oEscritor.WriteElementString("InscricaoMunicipal", CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(this.InscricaoMunicipal), 9));
				oEscritor.WriteEndElement();
				// Uses the stored count, not the number of items the loop below writes.
				oEscritor.WriteElementString("QuantidadeRps", this.myQuantidadeRps.ToString());
				oEscritor.WriteStartElement("ListaRps");

				foreach (clsListaRps oRps in this.ListaRps)
				{
					oEscritor.WriteStartElement("Rps");
					oEscritor.WriteStartElement("InfDeclaracaoPrestacaoServico");
					// This Id is taken before the zero check a few lines down, so an RPS numbered
					// 0 gets Id "ID0" while its Numero element reads "000000001".
					oEscritor.WriteAttributeString("Id", "ID" + oRps.Numero_Rps);
					// Declares the default namespace again on this element, so everything inside
					// it stays in that namespace.
					oEscritor.WriteAttributeString("xmlns", null, null, "http://www.abrasf.org.br/nfse.xsd");

					//RPS

					oEscritor.WriteStartElement("Rps");
					oEscritor.WriteStartElement("IdentificacaoRps");

					//Contingência.
					if (oRps.Numero_Rps == 0)
						oRps.Numero_Rps++;

					// The number is zero-padded to nine digits: 57 becomes "000000057". The zero
					// check just above changes the caller's clsListaRps object, so an RPS numbered
					// 0 keeps the value 1 after this method.
					oEscritor.WriteElementString("Numero", oRps.Numero_Rps.ToString("000000000"));
					oEscritor.WriteElementString("Serie", oRps.Serie);
					// Always "1"; the Tipo property of the RPS is not read here.
					oEscritor.WriteElementString("Tipo", "1");
					oEscritor.WriteEndElement();
					// The emission date is written as a date only. Competencia, just below, reuses
					// the same date.
					oEscritor.WriteElementString("DataEmissao", oRps.DataEmissao.ToString("yyyy-MM-dd"));
					// Writes the enum's underlying integer value.
					oEscritor.WriteElementString("Status", ((int)oRps.Status).ToString());
					oEscritor.WriteEndElement();

					//NFSe
					oEscritor.WriteElementString("Competencia", oRps.DataEmissao.ToString("yyyy-MM-dd"));
					// Every service of the RPS is written inside this single Servico element, one
					// group after another. An empty Servico list leaves the element empty.
					oEscritor.WriteStartElement("Servico");
					foreach (clsServico oServ in oRps.Servico)
					{
						oEscritor.WriteStartElement("Valores");
						oEscritor.WriteElementString("ValorServicos", oServ.ValorServicos.ToString("f2", oCultura));
						oEscritor.WriteElementString("ValorDeducoes", oServ.ValorDeducoes.ToString("f2", oCultura));
						oEscritor.WriteElementString("ValorPis", oServ.ValorPis.ToString("f2", oCultura));
						oEscritor.WriteElementString("ValorCofins", oServ.ValorCofins.ToString("f2", oCultura));
						oEscritor.WriteElementString("ValorInss", oServ.ValorInss.ToString("f2", oCultura));
						oEscritor.WriteElementString("ValorIr", oServ.ValorIr.ToString("f2", oCultura));
						oEscritor.WriteElementString("ValorCsll", oServ.ValorCsll.ToString("f2", oCultura));
						// OutrasRetencoes and ValTotTributos are fixed at "0", and the two
						// discount elements below are fixed at "0.00", whatever the service holds.
						oEscritor.WriteElementString("OutrasRetencoes", "0");
						oEscritor.WriteElementString("ValTotTributos", "0");
						oEscritor.WriteElementString("ValorIss", oServ.ValorIss.ToString("f2", oCultura));
						oEscritor.WriteElementString("Aliquota", oServ.Aliquota.ToString("f2", oCultura));
						oEscritor.WriteElementString("DescontoIncondicionado", "0.00");
						oEscritor.WriteElementString("DescontoCondicionado", "0.00");
						oEscritor.WriteEndElement();

						// IssRetido is "1" only when Tipo_Recolhimento is A_Receber; every other
						// value gives "2".
						if (oServ.Tipo_Recolhimento == eTipDeRecolhimento.A_Receber)
							oEscritor.WriteElementString("IssRetido", "1");
						else
							oEscritor.WriteElementString("IssRetido", "2");

						// ResponsavelRetencao and ExigibilidadeISS below are fixed at 1 and do not
						// come from the service.
						oEscritor.WriteElementString("ResponsavelRetencao", "1");
						oEscritor.WriteElementString("ItemListaServico", oServ.ItemListaServico);
						oEscritor.WriteElementString("CodigoCnae", oServ.CodigoCnae);
						oEscritor.WriteElementString("Discriminacao", CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(oServ.Discriminacao));
						// The same CodigoMunicipio value is written here and again as
						// MunicipioIncidencia.
						oEscritor.WriteElementString("CodigoMunicipio", oServ.CodigoMunicipio);
						oEscritor.WriteElementString("ExigibilidadeISS", "1");
						oEscritor.WriteElementString("MunicipioIncidencia", oServ.CodigoMunicipio);
						// cNBS comes from the RPS, not from the service, so with several services
						// the same code repeats in each group. It is left out when the code is
						// null or empty.
						if (!string.IsNullOrEmpty(oRps.CodigoNBS))
							oEscritor.WriteElementString("cNBS", oRps.CodigoNBS);
					}
					oEscritor.WriteEndElement();

					// This provider block uses the RPS's own Prestador, not the batch Cnpj and
					// InscricaoMunicipal written in the LoteRps header.
					oEscritor.WriteStartElement("Prestador");
					oEscritor.WriteStartElement("CpfCnpj");
					oEscritor.WriteElementString("Cnpj", oRps.Prestador.Cnpj);
					oEscritor.WriteEndElement();
					oEscritor.WriteElementString("InscricaoMunicipal", CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(oRps.Prestador.InscricaoMunicipal), 9));
					oEscritor.WriteEndElement();

					//Tomador de Serviço
					if (oRps.Tomador.Uf == "EX")
					{
						// Taker block for Uf "EX". A NIF replaces the CPF/CNPJ, and any empty
						// country, postal code or city is replaced by a fixed placeholder so the
						// element is never blank.
						oEscritor.WriteStartElement("TomadorServico");
						oEscritor.WriteElementString("NifTomador", oRps.Tomador.CpfCnpj);
						oEscritor.WriteElementString("RazaoSocial", oRps.Tomador.RazaoSocial);
						oEscritor.WriteStartElement("EnderecoExterior");
						oEscritor.WriteElementString("CodigoPais", string.IsNullOrEmpty(oRps.Tomador.CodigoPaisISO) ? "NL" : oRps.Tomador.CodigoPaisISO);
						oEscritor.WriteElementString("CodigoPostal", string.IsNullOrEmpty(oRps.Tomador.Cep) ? "00" : oRps.Tomador.Cep);
						oEscritor.WriteElementString("Cidade", string.IsNullOrEmpty(oRps.Tomador.CidadeExterior) ? "." : oRps.Tomador.CidadeExterior);
						oEscritor.WriteElementString("Estado", "SC");
						// Joins the whole address into one string. Endereco "Rua A", Numero "10",
						// Bairro "Centro" and an empty Complemento give "Rua A, 10 - Centro - ",
						// which Trim cuts to "Rua A, 10 - Centro -". Only whitespace is trimmed,
						// so separators stay.
						string sEndereco = oRps.Tomador.Endereco + ", " + oRps.Tomador.Numero + " - " + oRps.Tomador.Bairro + " - " + oRps.Tomador.Complemento;
						oEscritor.WriteElementString("Logradouro", sEndereco.Trim());
						// Numero, Complemento and Bairro get fixed values because the real ones
						// already went into Logradouro.
						oEscritor.WriteElementString("Numero", "01");
						oEscritor.WriteElementString("Complemento", ".");
						oEscritor.WriteElementString("Bairro", "CENTRO");
						oEscritor.WriteEndElement();
						oEscritor.WriteStartElement("Contato");
						oEscritor.WriteElementString("Telefone", oRps.Tomador.ContatoTelefone);
						oEscritor.WriteElementString("Email", oRps.Tomador.ContatoEmail);
						oEscritor.WriteEndElement();
						oEscritor.WriteEndElement();
					}
					else
					{
						// Taker block for every Uf other than "EX", with a structured Brazilian
						// address.
						oEscritor.WriteStartElement("TomadorServico");
						oEscritor.WriteStartElement("IdentificacaoTomador");
						oEscritor.WriteStartElement("CpfCnpj");
						// The element is named Cpf only when Eh_CPF_Valido accepts the value;
						// anything else, including an empty or malformed document, is written
						// under Cnpj.
						oEscritor.WriteElementString(Funcoes.Documentos.Eh_CPF_Valido(oRps.Tomador.CpfCnpj) ? "Cpf" : "Cnpj", oRps.Tomador.CpfCnpj);
						oEscritor.WriteEndElement();
						oEscritor.WriteEndElement();
						oEscritor.WriteElementString("RazaoSocial", oRps.Tomador.RazaoSocial);
						oEscritor.WriteStartElement("Endereco");
						oEscritor.WriteElementString("Endereco", oRps.Tomador.Endereco);
						oEscritor.WriteElementString("Numero", oRps.Tomador.Numero);
						oEscritor.WriteElementString("Complemento", oRps.Tomador.Complemento);
						oEscritor.WriteElementString("Bairro", oRps.Tomador.Bairro);
						oEscritor.WriteElementString("CodigoMunicipio", oRps.Tomador.CodigoMunicipio);
						oEscritor.WriteElementString("Uf", oRps.Tomador.Uf);
						oEscritor.WriteElementString("Cep", oRps.Tomador.Cep);
						oEscritor.WriteEndElement();
						oEscritor.WriteStartElement("Contato");
						oEscritor.WriteElementString("Telefone", oRps.Tomador.ContatoTelefone);
						oEscritor.WriteElementString("Email", oRps.Tomador.ContatoEmail);
						oEscritor.WriteEndElement();
						oEscritor.WriteEndElement();
					}


					// The three flags are written as the enums' underlying integers.
					// IncentivoFiscal takes its value from IncentivadorCultural.
					oEscritor.WriteElementString("RegimeEspecialTributacao", ((int)oRps.RegimeEspecialTributacao).ToString());
					oEscritor.WriteElementString("OptanteSimplesNacional", ((int)oRps.OptanteSimplesNacional).ToString());
					oEscritor.WriteElementString("IncentivoFiscal", ((int)oRps.IncentivadorCultural).ToString());

					oEscritor.WriteElementString("InformacoesComplementares", oRps.InformacoesComplementares);
					// The IBSCBS group is always written, even when the RPS's IBSCBS object still
					// holds only its defaults.
					oEscritor.WriteStartElement("IBSCBS");
					oEscritor.WriteElementString("cLocalidadeIncid", oRps.IBSCBS.CLocalidadeIncid);
					oEscritor.WriteElementString("xLocalidadeIncid", oRps.IBSCBS.XLocalidadeIncid);
					// pRedutor is left out unless it is greater than zero, so a zero or negative
					// reduction is not sent.
					if (oRps.IBSCBS.PRedutor > decimal.Zero)
						oEscritor.WriteElementString("pRedutor", oRps.IBSCBS.PRedutor.ToString("f2", oCultura));
					// Rates are nested as uf, mun and fed inside valores, next to the base vBC.
					// Each rate is formatted with two decimals.
					oEscritor.WriteStartElement("valores");
					oEscritor.WriteElementString("vBC", oRps.IBSCBS.Valores.VBC.ToString("f2", oCultura));
					oEscritor.WriteStartElement("uf");
					oEscritor.WriteElementString("pIBSUF", oRps.IBSCBS.Valores.Uf.PIBSUF.ToString("f2", oCultura));
					oEscritor.WriteElementString("pAliqEfetUF", oRps.IBSCBS.Valores.Uf.PAliqEfetUF.ToString("f2", oCultura));
					oEscritor.WriteEndElement();
					oEscritor.WriteStartElement("mun");
					oEscritor.WriteElementString("pIBSMun", oRps.IBSCBS.Valores.Mun.PIBSMun.ToString("f2", oCultura));
					oEscritor.WriteElementString("pAliqEfetMun", oRps.IBSCBS.Valores.Mun.PAliqEfetMun.ToString("f2", oCultura));
					oEscritor.WriteEndElement();
					oEscritor.WriteStartElement("fed");
					oEscritor.WriteElementString("pCBS", oRps.IBSCBS.Valores.Fed.PCBS.ToString("f2", oCultura));
					oEscritor.WriteElementString("pAliqEfetCBS", oRps.IBSCBS.Valores.Fed.PAliqEfetCBS.ToString("f2", oCultura));
					oEscritor.WriteEndElement();
					oEscritor.WriteEndElement();
					// Totals nest gIBS, which holds the UF and municipal subtotals, and then gCBS.
					// The end calls below must stay paired with these starts.
					oEscritor.WriteStartElement("totCIBS");
					oEscritor.WriteElementString("vTotNF", oRps.IBSCBS.TotCIBS.VTotNF.ToString("f2", oCultura));
					oEscritor.WriteStartElement("gIBS");
					oEscritor.WriteElementString("vIBSTot", oRps.IBSCBS.TotCIBS.GIBS.VIBSTot.ToString("f2", oCultura));
					oEscritor.WriteStartElement("gIBSUFTot");
					oEscritor.WriteElementString("vIBSUF", oRps.IBSCBS.TotCIBS.GIBS.GIBSUFTot.VIBSUF.ToString("f2", oCultura));
					oEscritor.WriteEndElement();
					oEscritor.WriteStartElement("gIBSMunTot");
					oEscritor.WriteElementString("vIBSMun", oRps.IBSCBS.TotCIBS.GIBS.GIBSMunTot.VIBSMun.ToString("f2", oCultura));
					oEscritor.WriteEndElement();
					oEscritor.WriteEndElement();
					oEscritor.WriteStartElement("gCBS");
					oEscritor.WriteElementString("vCBS", oRps.IBSCBS.TotCIBS.GCBS.VCBS.ToString("f2", oCultura));
					oEscritor.WriteEndElement();
					oEscritor.WriteEndElement();
					oEscritor.WriteEndElement();

					// Closes InfDeclaracaoPrestacaoServico and then the outer Rps. Removing either
					// would nest the next RPS inside this one.
					oEscritor.WriteEndElement();
					oEscritor.WriteEndElement();
				}

				// Closes ListaRps, then LoteRps, then the EnviarLoteRpsEnvio root, in that order.
				oEscritor.WriteEndElement();
				oEscritor.WriteEndElement(); //LoteRps
				oEscritor.WriteEndElement();
				oEscritor.Flush();
				oEscritor.Close();
			}
		}

		/// <summary>
		/// Writes the lot-situation query. Both the file name and the Protocolo element come from
		/// ListaRps[0].Protocolo, so an empty list throws ArgumentOutOfRangeException before the
		/// file is created. InscricaoMunicipal is sent as stored, without the padding the
		/// submission applies.
		/// </summary>
		public void Gerar_Xml_ConsultarSituacaoLoteRpsEnvio()
		{
			using (XmlWriter oEscritor = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Protocolo.ToString(), "-ped-sitloterps.xml"), oSettings))
			{
				oEscritor.WriteStartDocument();
				oEscritor.WriteStartElement("ConsultarSituacaoLoteRpsEnvio", "http://www.Jundiai.com.br/servico_consultar_situacao_lote_rps_envio_v03.xsd");
				oEscritor.WriteStartElement("Prestador");
				// Declares the tipos prefix on Prestador so that the Cnpj and InscricaoMunicipal
				// elements below can be written under it.
				oEscritor.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
				oEscritor.WriteElementString("tipos", "Cnpj", null, myCnpj);
				oEscritor.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
				oEscritor.WriteEndElement();
				oEscritor.WriteElementString("Protocolo", ListaRps[0].Protocolo.ToString());
				oEscritor.WriteEndElement();
				oEscritor.WriteEndDocument();
				oEscritor.Flush();
				oEscritor.Close();
			}
		}

		/// <summary>
		/// Writes the lot query from batch-level values only: Numero_Rps padded to six digits for
		/// the file name and Protocolo for the body. ListaRps is not touched, so an empty list
		/// works here.
		/// </summary>
		public void Gerar_Xml_ConsultarLoteRpsEnvio()
		{
			using (XmlWriter oEscritor = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", myNumero_Rps.ToString("000000"), "-ped-loterps.xml"), oSettings))
			{
				oEscritor.WriteStartDocument();
				oEscritor.WriteStartElement("ConsultarLoteRpsEnvio", "http://www.abrasf.org.br/nfse.xsd");
				oEscritor.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
				oEscritor.WriteAttributeString("xmlns", "xds", null, "http://www.w3.org/2001/XMLSchema");
				oEscritor.WriteStartElement("Prestador");
				oEscritor.WriteStartElement("CpfCnpj");
				oEscritor.WriteElementString("Cnpj", myCnpj);
				oEscritor.WriteEndElement();
				oEscritor.WriteElementString("InscricaoMunicipal", CALTARIX.Funcoes.Texto.Preencher_Zeros(CALTARIX.Funcoes.Texto.Pegar_Numeros(myInscricaoMunicipal), 9));
				oEscritor.WriteEndElement();
				oEscritor.WriteElementString("Protocolo", myProtocolo.ToString());
				oEscritor.WriteEndElement();
				oEscritor.WriteEndDocument();
				oEscritor.Flush();
				oEscritor.Close();
			}
		}

		/// <summary>
		/// Writes the NFSe-by-RPS query for ListaRps[0]. The file name pads the number to six
		/// digits, while the Numero element is left unpadded.
		/// </summary>
		public void Gerar_Xml_ConsultarNfsePorRps()
		{
			using (XmlWriter oEscritor = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", this.ListaRps[0].Numero_Rps.ToString("000000"), "-ped-sitnfserps.xml"), oSettings))
			{
				oEscritor.WriteStartDocument();
				oEscritor.WriteStartElement("ConsultarNfseRpsEnvio", "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd");
				oEscritor.WriteStartElement("IdentificacaoRps");
				oEscritor.WriteElementString("Numero", ListaRps[0].Numero_Rps.ToString());
				// Serie must hold an integer. "1" becomes "00001", while an empty or non-numeric
				// series throws FormatException before the element is written.
				oEscritor.WriteElementString("Serie", Convert.ToInt32(ListaRps[0].Serie).ToString("00000"));
				oEscritor.WriteElementString("Tipo", "1");
				oEscritor.WriteEndElement(); //Fim IdentificacaoRps

				oEscritor.WriteStartElement("Prestador");
				oEscritor.WriteElementString("Cnpj", myCnpj);
				oEscritor.WriteElementString("InscricaoMunicipal", myInscricaoMunicipal);
				oEscritor.WriteEndElement(); //Fim Prestador.

				// WriteEndDocument closes the still-open root element.
				oEscritor.WriteEndDocument();
				oEscritor.Flush();
				oEscritor.Close();
			}
		}

		/// <summary>
		/// Writes an NFSe query for ListaRps[0].Numero_NFSe, with both period bounds written as
		/// yyyy-MM-dd dates.
		/// </summary>
		public void Gerar_Xml_ConsultarNfseEnvio(DateTime DataInicial, DateTime DataFinal)
		{
			using (XmlWriter oEscritor = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-sitnfse.xml"), oSettings))
			{
				oEscritor.WriteStartDocument();
				oEscritor.WriteStartElement("ConsultarNfseEnvio", "http://www.Jundiai.com.br/servico_consultar_nfse_envio_v03.xsd");
				oEscritor.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
				oEscritor.WriteStartElement("Prestador");
				oEscritor.WriteElementString("tipos", "Cnpj", null, myCnpj);
				oEscritor.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
				oEscritor.WriteEndElement(); //Fim Prestador.
				oEscritor.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());
				oEscritor.WriteStartElement("PeriodoEmissao");
				oEscritor.WriteElementString("DataInicial", DataInicial.ToString("yyyy-MM-dd"));
				oEscritor.WriteElementString("DataFinal", DataFinal.ToString("yyyy-MM-dd"));
				oEscritor.WriteEndElement(); //Fim PeriodoEmissao.
				oEscritor.WriteStartElement("Tomador");
				oEscritor.WriteStartElement("tipos", "CpfCnpj", null);
				// The CNPJ check runs first, then the CPF check. If neither validator accepts the
				// taker's document, CpfCnpj is written with no child.
				if (Funcoes.Documentos.Eh_CNPJ_Valido(ListaRps[0].Tomador.CpfCnpj))
					oEscritor.WriteElementString("tipos", "Cnpj", null, ListaRps[0].Tomador.CpfCnpj);
				else if (Funcoes.Documentos.Eh_CPF_Valido(ListaRps[0].Tomador.CpfCnpj))
					oEscritor.WriteElementString("tipos", "Cpf", null, ListaRps[0].Tomador.CpfCnpj);
				// Closes CpfCnpj only. Tomador and the root element are closed by
				// WriteEndDocument.
				oEscritor.WriteEndElement();

				oEscritor.WriteEndDocument();
				oEscritor.Flush();
				oEscritor.Close();
			}
		}

		/// <summary>
		/// Writes the cancellation request for ListaRps[0].Numero_NFSe, using the number padded to
		/// six digits in the file name and unpadded in NumeroNfse. WriteEndDocument closes the
		/// root.
		/// </summary>
		public void Gerar_Xml_CancelarNfseEnvio()
		{
			using (XmlWriter oEscritor = XmlWriter.Create(string.Format("{0}{1}{2}{3}{4}", myPath, myCnpj, "_", ListaRps[0].Numero_NFSe.ToString("000000"), "-ped-cannfse.xml"), oSettings))
			{
				oEscritor.WriteStartDocument();
				oEscritor.WriteStartElement("CancelarNfseEnvio", "http://www.Jundiai.com.br/servico_cancelar_nfse_envio_v03.xsd");
				oEscritor.WriteAttributeString("xmlns", "tipos", null, "http://www.Jundiai.com.br/tipos_v03.xsd");
				oEscritor.WriteStartElement("Prestador");
				oEscritor.WriteElementString("tipos", "Cnpj", null, myCnpj);
				oEscritor.WriteElementString("tipos", "InscricaoMunicipal", null, myInscricaoMunicipal);
				oEscritor.WriteEndElement(); //Fim Prestador.
				oEscritor.WriteElementString("NumeroNfse", ListaRps[0].Numero_NFSe.ToString());
				oEscritor.WriteEndDocument();
				oEscritor.Flush();
				oEscritor.Close();
			}
		}
	}
}
