/*
 * Builds an NFS-e batch for the Vinhedo schema from a list of issued fiscal notes, and reads the
 * municipal return file back. Monta_Envio_Lote fills one clsNFSe per note and writes the computed
 * withholding values to Fiscal_Document_Out over the inherited connection. It then asks the batch
 * to write its XML. Processa_Retorno walks the returned XML and, for each NotaFiscal, sends its
 * number and authentication code to a stored procedure. Both paths use the connection passed to
 * the constructor, so it must already be open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.NFSe.Schemas.Vinhedo;
using CALTARIX.Std;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.IO;
using CALTARIX.Std.Funcoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Nfse
{
	public class clsNfse_Vinhedo : ClasseBase
	{
		#region Construtores

		public clsNfse_Vinhedo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{

		}
		/// <summary>
		/// Cria o objeto utilizando uma conexão previamente aberta. Se a conexão não estiver aberta, ocorrerá uma
		/// exceção.
		/// </summary>
		/// <param name="objConexao">Conexão obtida de EvranoLib.FabricaConexao.Obter_Conexao_SQL().</param>
		/// <seealso cref="ConexaoSqlClient"/>
		public clsNfse_Vinhedo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{

		}

		/// <summary>
		/// Determina se o objeto está carregado ou não no banco de dados.
		/// </summary>
		/// <returns>Retorna verdadeiro caso o objeto esteja carregado, falso caso esteja no modo de inserção.</returns>
		private bool Carregado
		{
			// Exposes the base class load flag; nothing in this class sets it.
			get
			{
				return myCarregado;
			}
		}
		#endregion
		#region Métodos
		private void Salvar()
		{

		}

		private void Carregar()
		{

		}
		/// <summary>
		/// The list must hold at least one note. Index 0 alone supplies the remittance path, the
		/// sender CNPJ and the batch number for the whole batch, so every note is assumed to share
		/// them.
		/// </summary>
		public void Monta_Envio_Lote(List<clsNota_Fiscal_Propria> objNotas_Fiscais)
		{
			clsLote objLote = new clsLote(objNotas_Fiscais[0].Serie_Fiscal.NFSe_Caminho_Remessa);
			objLote.CPF_CNPJ_Remetente = Texto.Pegar_Numeros(objNotas_Fiscais[0].Filial.CNPJ); 
			objLote.Numero_Lote = objNotas_Fiscais[0].Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno.ToString();

			clsNFSe objNFSe;
			clsDados_Servico objDada_Servico;
			clsItem_Servico objItem_Servico;
			foreach (clsNota_Fiscal_Propria objNF in objNotas_Fiscais)
			{
				objNFSe = new clsNFSe();
				objNFSe.Razao_Social_Tomador = objNF.Destinatario.Cliente.Razao_Social;
				// Keeps only the digits, parses them and pads to nine places. For example,
				// "12.345-6" becomes "123456", then "000123456".
				objNFSe.Inscricao_Municipal_Prestador = System.Convert.ToInt32(Texto.Pegar_Numeros(objNF.Filial.IM)).ToString("000000000");
				objNFSe.Razao_Social_Prestador = objNF.Filial.Razao_Social;
				objNFSe.Numero_NFSe = Textos.Pegar_Texto_Largura_Fixa(objNF.Numero, 6);
				objNFSe.Data_Emissao = objNF.Data_Emissao;
				objNFSe.Pais_Tomador = objNF.Destinatario.Endereco.Cidade.Pais.Nome;
				// An empty CNPJ marks the recipient as a natural person ("F"); any other value
				// marks a company ("J").
				if (objNF.Destinatario.CNPJ != string.Empty)
					objNFSe.Tipo_Documento = "J";
				else
					objNFSe.Tipo_Documento = "F";
				objNFSe.Inscricao_Municipal_Tomador = objNF.Destinatario.IM;
				objNFSe.Inscricao_Estadual_Tomador = objNF.Destinatario.IE;
				// Both documents are concatenated, so only one of CNPJ or CPF is expected to be
				// filled.
				objNFSe.CPF_CNPJ_Tomador = objNF.Destinatario.CNPJ.Trim()+ objNF.Destinatario.CPF.Trim();
				// This overwrites the client name set a few lines above; the recipient's own name
				// is what reaches the NFS-e.
				objNFSe.Razao_Social_Tomador = objNF.Destinatario.Razao_Social;
				objNFSe.Logradouro_Tomador = objNF.Destinatario.Endereco.Logradouro;
				// Keeps only the digits of the street number and fixes them at six characters,
				// padded with '0' on the left.
				objNFSe.Numero_Endereco_Tomador = Textos.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(objNF.Destinatario.Endereco.Numero), 6, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
				objNFSe.Tipo_Bairro_Tomador = "";
				objNFSe.Bairro_Tomador = objNF.Destinatario.Endereco.Bairro;
				objNFSe.Cidade_Tomador_Descricao = objNF.Destinatario.Endereco.Cidade.Nome;
				objNFSe.CEP_Tomador = objNF.Destinatario.Endereco.CEP;
				objNFSe.UF_Tomador = objNF.Destinatario.Endereco.Cidade.UF.Sigla;
				objNFSe.Email_Tomador = objNF.Destinatario.Email_NFe;
				objNFSe.Complemento_Tomador = objNF.Destinatario.Endereco.Complemento;
				bool Item = false;
				// Rates and values are reset on every item, so the NFS-e ends up with the figures
				// of the last item. The database row is updated once per item with the same key.
				foreach (clsNota_Fiscal_Propria_Item objItem in objNF.Itens)
				{					
					double dblIss_Aliquota = 2;
					objNFSe.Aliquota_PIS = 0.65;
					objNFSe.Aliquota_COFINS = 3.0;
					objNFSe.Aliquota_CSLL = 1;
					objNFSe.Aliquota_IR = 1.5;
					// Only the item code changes the INSS rate (11% for 0702/702) and, for 1406,
					// the IR rate. Every other code leaves INSS at zero.
					if (objItem.Codigo == "0702" || objItem.Codigo == "702")
					{
						objNFSe.Aliquota_INSS = 11;
					}
					else if (objItem.Codigo == "0802" || objItem.Codigo == "802")
					{
						objNFSe.Aliquota_INSS = 0;
					}
					else if (objItem.Codigo == "1406")
					{
						objNFSe.Aliquota_IR = 0;
						objNFSe.Aliquota_INSS = 0;
					}
					else if (objItem.Codigo == "1701" || objItem.Codigo == "1702")
					{
						objNFSe.Aliquota_INSS = 0;
					}
					else
					{
						objNFSe.Aliquota_INSS = 0;
					}
					// Every value is taken from the note total, not from the item. With a total of
					// 1000: this gives 20, PIS 6.5, COFINS 30, IR 15, CSLL 10, and INSS 110 for
					// code 0702.
					double dblVlr_IrCsll_PisCof = objNF.Total_Nota * (dblIss_Aliquota / 100);

					objNFSe.Valor_PIS = (objNF.Total_Nota * (objNFSe.Aliquota_PIS / 100));
					objNFSe.Valor_COFINS = (objNF.Total_Nota * (objNFSe.Aliquota_COFINS / 100));
					objNFSe.Valor_IR = (objNF.Total_Nota * (objNFSe.Aliquota_IR / 100));
					objNFSe.Valor_CSLL = (objNF.Total_Nota * (objNFSe.Aliquota_CSLL / 100));
					objNFSe.Valor_INSS = (objNF.Total_Nota * (objNFSe.Aliquota_INSS / 100));

					// Single quotes are doubled because the key is placed inside a quoted literal
					// in the WHERE clause.
					string sPkey = $"{objNF.Pkey}".Replace("'", "''");

					// For this one client code only fiou_tax3_valu is written; the withheld
					// PIS/COFINS/CSLL/IR columns are left untouched.
					if (objNF.Destinatario.Cliente.Codigo == "001185")
					{
						SQLEdit objSqlEdit1 = new SQLEdit();
						objSqlEdit1.Edit("Fiscal_Document_Out", $"WHERE fiou_pkey = '{sPkey}'", SQLEdit.eType.Flexivel);
						objSqlEdit1.Fd("fiou_tax3_valu", dblVlr_IrCsll_PisCof, SQLEdit.eSQLEdit_DataType.Valor, 0, false);
						objSqlEdit1.CreateSQL();
						myConexao.Executar_Sql(objSqlEdit1.SQL);
					}
					else
					{
						SQLEdit objSqlEdit1 = new SQLEdit();
						objSqlEdit1.Edit("Fiscal_Document_Out", $"WHERE fiou_pkey = '{sPkey}'", SQLEdit.eType.Flexivel);
						objSqlEdit1.Fd("fiou_pis_valor_retido_fonte", objNFSe.Valor_PIS, SQLEdit.eSQLEdit_DataType.Valor, 0, false);
						objSqlEdit1.Fd("fiou_cofins_valor_retido_fonte", objNFSe.Valor_COFINS, SQLEdit.eSQLEdit_DataType.Valor, 0, false);
						objSqlEdit1.Fd("fiou_csll_valor_retido_fonte", objNFSe.Valor_CSLL, SQLEdit.eSQLEdit_DataType.Valor, 0, false);
						// The IR base column receives the full note total, matching the base used
						// for Valor_IR.
						objSqlEdit1.Fd("fiou_irrf_valor_retido_fonte_bc", objNF.Total_Nota, SQLEdit.eSQLEdit_DataType.Valor, 0, false);
						objSqlEdit1.Fd("fiou_irrf_valor_retido_fonte", objNFSe.Valor_IR, SQLEdit.eSQLEdit_DataType.Valor, 0, false);
						objSqlEdit1.Fd("fiou_tax3_valu", dblVlr_IrCsll_PisCof, SQLEdit.eSQLEdit_DataType.Valor, 0, false);
						objSqlEdit1.CreateSQL();
						myConexao.Executar_Sql(objSqlEdit1.SQL);
					}
					Item = true;
				}
				// A note without items skips the loop. It keeps its stored PIS and COFINS values
				// and zeroes the other taxes and all rates, and no database update is made.
				if (!Item)
				{
					objNFSe.Valor_PIS = objNF.PIS_Valor;
					objNFSe.Valor_COFINS = objNF.COFINS_Valor;
					objNFSe.Valor_INSS = 0;
					objNFSe.Valor_IR = 0;
					objNFSe.Valor_CSLL = 0;

					objNFSe.Aliquota_PIS = 0;
					objNFSe.Aliquota_COFINS = 0;
					objNFSe.Aliquota_IR = 0;
					objNFSe.Aliquota_CSLL = 0;

				}

				objNFSe.PisPasep = 0;
				objNFSe.Path = string.Empty;
				objNFSe.Valor_Deducao_Material = 0;
				objNFSe.Desconto_Incondicional = 0;
				objNFSe.Desconto_Condicional = 0;
				objNFSe.Observacao = objNF.Observacoes;

				// Only an explicit true marks the ISS as withheld at source; false goes to
				// NaoRetido.
				if (objNF.Destinatario.Cliente.ISSQN_Retido_Fonte == true)
				{
					objNFSe.Tipo_Recolhimento = eTipDeRecolhimento.Retido;
				}
				else
				{
					objNFSe.Tipo_Recolhimento = eTipDeRecolhimento.NaoRetido;
				}

				// The service location comes from the client's delivery address, not from the
				// recipient address used for the taker fields.
				objDada_Servico = new clsDados_Servico();
				objDada_Servico.Pais = objNF.Destinatario.Cliente.Endereco_Entrega.Cidade.Pais.Nome;
				objDada_Servico.Endereco = objNF.Destinatario.Cliente.Endereco_Entrega.Logradouro;
				objDada_Servico.Numero = Textos.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(objNF.Destinatario.Cliente.Endereco_Entrega.Numero), 6, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
				objDada_Servico.Complemento = objNF.Destinatario.Cliente.Endereco_Entrega.Complemento;
				objDada_Servico.Bairro = objNF.Destinatario.Cliente.Endereco_Entrega.Bairro;
				objDada_Servico.UF = objNF.Destinatario.Cliente.Endereco_Entrega.Cidade.UF.Sigla;
				objDada_Servico.Municipio = objNF.Destinatario.Cliente.Endereco_Entrega.Cidade.Nome;
				objDada_Servico.CEP = objNF.Destinatario.Cliente.Endereco_Entrega.CEP;

				objNFSe.Dados_Servico = objDada_Servico;

				// The break means only the first item becomes a service line, and it carries the
				// whole note total.
				foreach (clsNota_Fiscal_Propria_Item objItem in objNF.Itens)
				{					
					objItem_Servico = new clsItem_Servico();
					objItem_Servico.Codigo = objItem.Produto.Servico_Cod_Atividade;
					objItem_Servico.Valor_Total = objNF.Total_Nota;
					objItem_Servico.Discriminacao_Servico = objItem.Descricao_Tecnica;
					objNFSe.Servico.Add(objItem_Servico);
					break;
				}
				objLote.NFe.Add(objNFSe);
			}
			// Runs once, after every note has been added to the batch created with the first
			// note's remittance path.
			objLote.Gerar_Xml_Envio_Lote();
		}
		public void Processa_Retorno(string sCaminho_XML)
		{
			XmlDocument objXmlDocument = new XmlDocument();
			objXmlDocument.Load(sCaminho_XML);

			string strnumeroNota = string.Empty;
			string strdatacancelamento = string.Empty;
			string strcodigoAutenticacao = string.Empty;
			// The file must contain an nfe element. Only the first one is read, and its direct
			// NotaFiscal children are processed.
			XmlNode objXmlNodes_0 = objXmlDocument.GetElementsByTagName("nfe").Item(0);

			foreach (XmlNode objXmlNode in objXmlNodes_0.ChildNodes)
			{
				if (objXmlNode.Name == "NotaFiscal")
				{
					// Cleared for each NotaFiscal so that a field missing from one note does not
					// carry over the previous note's value.
					strnumeroNota = string.Empty;
					strdatacancelamento = string.Empty;
					strcodigoAutenticacao = string.Empty;

					XmlNode objNode_N_FiscalChilds = objXmlNode;
					foreach (XmlNode objNode_N_FiscalChild in objNode_N_FiscalChilds.ChildNodes)
					{
						if (objNode_N_FiscalChild.Name == "NfeCabecario")
						{
							XmlNode objNode_NFeCabecario = objNode_N_FiscalChild;

							foreach (XmlNode objNode_NFeCabecarioChild in objNode_NFeCabecario.ChildNodes)
							{
								if (objNode_NFeCabecarioChild.NodeType == XmlNodeType.Element)
								{
									// Elements with no content are skipped, leaving the matching
									// field as an empty string.
									if (objNode_NFeCabecarioChild.FirstChild != null)
									{
										if (objNode_NFeCabecarioChild.Name == "numeroNota")
										{
											strnumeroNota = objNode_NFeCabecarioChild.FirstChild.Value;
										}
										if (objNode_NFeCabecarioChild.Name == "datacancelamento")
										{
											strdatacancelamento = objNode_NFeCabecarioChild.FirstChild.Value;
										}
										if (objNode_NFeCabecarioChild.Name == "codigoAutenticacao")
										{
											strcodigoAutenticacao = objNode_NFeCabecarioChild.FirstChild.Value;
										}
									}
								}
							}
						}
					}
					// Called once per NotaFiscal, even when number or code stayed empty.
					// datacancelamento is not passed on.
					Update_Nota_XML_Retorno(strnumeroNota, strcodigoAutenticacao);
				}
			}

		}

		/// <summary>
		/// Matches the note by document number and stores the authentication code as its protocol.
		/// </summary>
		private void Update_Nota_XML_Retorno(string sNumero_Nota, string sCodigo_Autenticacao)
		{
			//Cria uma SP.
			Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsNfse_Vinhedo_Update_XML_Retorno");

			//Cria os parâmetros necessários para salvar.
			objStoredProcedure.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, sNumero_Nota.Replace("\n", string.Empty), false);
			// Line breaks from the XML text are stripped from both values before they are sent.
			objStoredProcedure.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, sCodigo_Autenticacao.Replace("\n", string.Empty), false);
			//Executar SP no servidor.
			try
			{
				myConexao.Executar_Stored_Procedure(objStoredProcedure);
			}
			catch (Exception objException)
			{

				// Any failure from the procedure is rethrown after passing through
				// Erros.Traduzir_Erro.
				throw Erros.Traduzir_Erro(objException);
			}

		}

		private string _Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
		{
			string PathTMP = string.Empty;
			string PathRetorno = string.Empty;

			PathTMP = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;

			if ((Texto.Pegar_Direita(PathTMP, 1) != "\\"))
			{
				PathTMP = string.Format("{0}\\", PathTMP);
			}
			return PathRetorno = $"{PathTMP}nfse\\{Ultima_Pasta}\\";

		}

		#endregion

	}
}
