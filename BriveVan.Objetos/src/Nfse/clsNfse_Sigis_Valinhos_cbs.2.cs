/*
 * Turns one own-issued invoice into an RPS batch XML for the SIGISS service of Valinhos, with
 * CBS/IBS recipient data, and reads that service's reply back into the database. Monta_Envio_Lote
 * and Monta_ConsultarNFSeEnvio each fill one clsNFSe_cbs, add it to a clsLote_cbs created on the
 * folder from Retorna_Path, and ask the batch to write its XML. Processa_Retorno reads a reply
 * file and throws on a rejection. For each returned note that has a number, it passes the number,
 * RPS, code and issue date to Update_Nota_XML_Retorno. Stored procedures run through the inherited
 * connection, and their errors are passed through Erros.Traduzir_Erro and rethrown.
 */
using System;
using System.Data;
using System.Xml;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.FCI;
using CALTARIX.Funcoes;
using CALTARIX.ITX;
using CALTARIX.NFSe.Schemas.Std.Valinhos.SigisWeb;
using CALTARIX.SQLGeneration;

namespace BriveVan.Objetos.Nfse
{
    public class clsNfse_Sigis_Valinhos_cbs : ClasseBase
    {
        // ── Alíquotas CBS / IBS ──────────────────────────────────────────────

        // CBS: 0,9 %
        private static readonly decimal ALIQ_CBS     = 0.9m;

        // IBS Estadual: 0,1 % / IBS Municipal: 0 %
        private static readonly decimal ALIQ_IBS_EST = 0.1m;
        private static readonly decimal ALIQ_IBS_MUN = 0.0m;

        // ── Construtor ───────────────────────────────────────────────────────
        public clsNfse_Sigis_Valinhos_cbs(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public clsNfse_Sigis_Valinhos_cbs(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }

        public void Teste()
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

        public void Monta_Envio_Lote(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The batch writes under the folder built by Retorna_Path: the branch's
            // NFE_UNINFE_PATH parameter followed by nfse\Envio\.
            clsLote_cbs LoteEnvio = new clsLote_cbs(Retorna_Path(objNota_Fiscal, "Envio"));
            LoteEnvio.CPF_CNPJ_Remetente = Documentos.Limpar_CNPJ_CPF(objNota_Fiscal.Filial.CNPJ);
            // The batch number reuses the note's RPS number, so the batch and the single note it
            // carries share that number.
            LoteEnvio.Numero_Lote        = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS.ToString();

            clsNFSe_cbs objNFSe = new clsNFSe_cbs();
            objNFSe.CNPJ_CPF_Prestador = Documentos.Limpar_CNPJ_CPF(objNota_Fiscal.Filial.CNPJ);

            // ── Destinatário ──────────────────────────────────────────────
            if (objNota_Fiscal.Destinatario.CNPJ.CALTARIX_Eh_CNPJ_Valido())
            {
                // A valid CNPJ marks the recipient as "J" with the cleaned CNPJ. Otherwise the
                // branch below marks "F" and keeps only the digits of the CPF, so a recipient
                // whose CNPJ fails validation is sent as a person by CPF.
                objNFSe.Pessoa_Destinatario = "J";
                objNFSe.CNPJ_CPF_Destinatario = Documentos.Limpar_CNPJ_CPF(objNota_Fiscal.Destinatario.CNPJ);
            }
            else
            {
                objNFSe.Pessoa_Destinatario = "F";
                objNFSe.CNPJ_CPF_Destinatario = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.CPF);
            }

            objNFSe.Exterior_Dest            = "0";
            // An empty or whitespace-only state or municipal registration is sent as the text
            // "isento"; any other value passes unchanged.
            objNFSe.IE_Destinatario          = (string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IE)) ? "isento" : objNota_Fiscal.Destinatario.IE;
            objNFSe.IM_Destinatario          = (string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IM)) ? "isento" : objNota_Fiscal.Destinatario.IM;
            objNFSe.Razao_Social_Destinatario= objNota_Fiscal.Destinatario.Razao_Social;
            objNFSe.Endereco_Destinatario    = objNota_Fiscal.Destinatario.Endereco.Logradouro;
            // Only the digits of the street number are kept, fixed to width 10 with '0' on the
            // left. For example, "12-A" gives "12" and then "0000000012".
            objNFSe.Numero_Ende_Destinatario = Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Endereco.Numero), 10, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // An empty or whitespace-only complement is sent as "N/A".
            objNFSe.Complemento_Ende_Destinatario = (string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.Endereco.Complemento)) ? "N/A" : objNota_Fiscal.Destinatario.Endereco.Complemento;
            objNFSe.Bairro_Destinatario      = objNota_Fiscal.Destinatario.Endereco.Bairro;
            objNFSe.CEP_Destinatario         = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.Endereco.CEP);
            objNFSe.Cidade_Destinatario      = objNota_Fiscal.Destinatario.Endereco.Cidade.Nome;
            objNFSe.UF_Destinatario          = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
            objNFSe.Pais_Destinatario        = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome;
            objNFSe.Fone_Destinatario        = objNota_Fiscal.Destinatario.Telefone;
            objNFSe.Email_Destinatario       = objNota_Fiscal.Destinatario.Email_NFe;

            // ── Valores ───────────────────────────────────────────────────
            objNFSe.Valor_NF      = objNota_Fiscal.Total_Nota;
            // No deduction is sent, so the service value equals the note total: a total of 1000
            // gives Valor_NF 1000 and Valor_Servico 1000.
            objNFSe.Deducao       = 0;
            objNFSe.Valor_Servico = objNota_Fiscal.Total_Nota;
            objNFSe.Data_Emissao  = objNota_Fiscal.Data_Emissao;
            objNFSe.Cancelada     = "N";
            objNFSe.ISS_Retido    = "N";
            objNFSe.RPS           = objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_RPS.ToString();
            // The series text goes through CALTARIX_ToInt32 with 0 as its argument and back to
            // text, so a series written as "001" is sent as "1".
            objNFSe.Serie_RPS     = objNota_Fiscal.Serie_Fiscal.Serie.CALTARIX_ToInt32(0).ToString();
            objNFSe.Sistema_Gerador = "BriveVan";

            // ── Forma de pagamento ────────────────────────────────────────
            string s_FormaPgto = "BOLETO";
            // Only the first receivable is looked at, because the loop breaks after one pass. With
            // no receivables, or a first one without a payment type, the form stays "BOLETO".
            foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
            {
                if (objTitulo.Tipo_Pagamento != null)
                    s_FormaPgto = objTitulo.Tipo_Pagamento.Nome;
                break;
            }
            objNFSe.Forma_De_Pagamento = s_FormaPgto;

            // ── Serviço ───────────────────────────────────────────────────
            string s_Descricao = string.Empty;
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                // Only the first item is read, since the loop breaks after one pass. Its municipal
                // taxation code must hold at least four parts split by '|': "A|B|C|D" gives
                // service code A, NBS B, cClassTrib C and operation indicator D, and fewer parts
                // throw IndexOutOfRangeException. With no items, these fields and the ISS rate are
                // not assigned here.
                string[] arrTributacao = objItem.Produto.Lista_Servico.Codigo_Tributacao_Municipio.Split('|');

                objNFSe.ID_Codigo_Servico = arrTributacao[0];
                objNFSe.Codigo_NBS        = arrTributacao[1];
                objNFSe.C_ClassTrib       = arrTributacao[2];
                objNFSe.Ind_Op            = arrTributacao[3];

                s_Descricao    = s_Descricao + "|" + objItem.Descricao;
                objNFSe.Aliq_ISS = objItem.ISS_Aliquota;
                break;
            }

            string descParcelas = string.Empty;

            foreach (clsTitulo_Receber objTitulo in objNota_Fiscal.Titulos_Receber)
            {
                // Each receivable adds "|Parcela: " followed by its current due date as dd/MM/yyyy
                // and its net value with two decimals in the current culture's number format.
                descParcelas = descParcelas + "|Parcela: " + objTitulo.Vencimento_Atual.ToString("dd/MM/yyyy") + " - " + objTitulo.Valor_Liquido.ToString("n2");
            }

            // The description joins the first item's text, every instalment and the observations,
            // each part led by '|'. For example: "|Item|Parcela: <due> - 100.00|Observações:
            // text".
            objNFSe.Descricao = s_Descricao + descParcelas + "|Observações: " + objNota_Fiscal.Observacoes;
            // ISS is the whole note total times the first item's rate as a percentage: a total of
            // 1000 at rate 2 gives 20.
            objNFSe.Valor_ISS = objNota_Fiscal.Total_Nota * objNFSe.Aliq_ISS / 100m;

            // ── Local da prestação / operação ─────────────────────────────
            objNFSe.Pais_Local_Prest        = objNota_Fiscal.Filial.Endereco.Cidade.Pais.Nome;
            objNFSe.Cidade_Local_Prest      = objNota_Fiscal.Filial.Endereco.Cidade.Nome;
            objNFSe.UF_Local_Prest          = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            objNFSe.Exterior_Prestacao_Servico = "0";

            // ── Totais tributos federais ───────────────────────────────────
            objNFSe.BC_PIS      = 0.00m;
            objNFSe.Aliq_PIS    = 0.00m;
            objNFSe.Valor_PIS   = objNota_Fiscal.PIS_Valor;

            objNFSe.BC_COFINS    = 0.00m;
            objNFSe.Aliq_COFINS  = 0.00m;
            objNFSe.Valor_COFINS = objNota_Fiscal.COFINS_Valor;

            objNFSe.BC_CSLL    = 0.00m;
            objNFSe.Aliq_CSLL  = 0.00m;
            objNFSe.Valor_CSLL = decimal.Zero;

            objNFSe.BC_INSS    = 0.00m;
            objNFSe.Aliq_INSS  = 0.00m;
            objNFSe.Valor_INSS = decimal.Zero;

            objNFSe.BC_IRRF    = 0.00m;
            objNFSe.Aliq_IRRF  = 0.00m;
            objNFSe.Valor_IRRF = decimal.Zero;

            // The loop body runs at most once and never reads the item, so it applies the IRRF
            // rule only when the note has items. For a legal-person recipient whose client is
            // flagged ISSQN_Retido_Fonte, IRRF at 1.5% is sent when 1.5% of the total plus CSLL,
            // COFINS and PIS exceeds 9.999. A total of 500 with PIS 3.25 and COFINS 15 gives 7.50
            // + 18.25 = 25.75, so base 500, rate 1.5 and value 7.50. A total of 400 with no PIS or
            // COFINS gives 6, so IRRF stays zero.
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                if (objNota_Fiscal.Destinatario.Tipo_Pessoa == clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Juridica)
                {
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        if (objNota_Fiscal.Destinatario.Cliente.ISSQN_Retido_Fonte)
                        {
                            decimal fAliquotaIRRF = 1.5m;
                            decimal fIRRF_Out     = objNota_Fiscal.Total_Nota * fAliquotaIRRF / 100 + objNFSe.Valor_CSLL + objNFSe.Valor_COFINS + objNFSe.Valor_PIS;
                            if (fIRRF_Out > 9.999m)
                            {
                                objNFSe.BC_IRRF    = objNota_Fiscal.Total_Nota;
                                objNFSe.Aliq_IRRF  = fAliquotaIRRF;
                                objNFSe.Valor_IRRF = objNota_Fiscal.Total_Nota * fAliquotaIRRF / 100;
                            }
                        }
                    }
                }
                break;
            }

            decimal TotalServico = objNota_Fiscal.Total_Nota - (objNFSe.Valor_ISS);

            // ── Local da Operação ─────────────────────────────────────────
            objNFSe.Exterior_Op       = "0";
            // Like the place of service above, the place of operation is the branch's city and
            // state, not the recipient's.
            objNFSe.UF_Local_Op       = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            objNFSe.Cidade_Local_Op   = objNota_Fiscal.Filial.Endereco.Cidade.Nome;

            // ── Destinatário CBS/IBS ──────────────────────────────────────
            objNFSe.Consumo_Pessoal           = "0";
            objNFSe.N_Retencao_PisCofins      = "0";
            // The CBS/IBS recipient block copies the recipient fields filled above, so these lines
            // must stay after them.
            objNFSe.Pessoa_Destinatario_CBSIBS = objNFSe.Pessoa_Destinatario;
            objNFSe.CNPJ_CPF_Destinatario_CBSIBS = objNFSe.CNPJ_CPF_Destinatario;
            objNFSe.IE_Destinatario_CBSIBS    = objNFSe.IE_Destinatario;
            objNFSe.IM_Destinatario_CBSIBS    = objNFSe.IM_Destinatario;
            objNFSe.Razao_Social_Destinatario_CBSIBS = objNFSe.Razao_Social_Destinatario;
            objNFSe.Endereco_Destinatario_CBSIBS = objNFSe.Endereco_Destinatario;
            objNFSe.Numero_Ende_Destinatario_CBSIBS = objNFSe.Numero_Ende_Destinatario;
            objNFSe.Complemento_Ende_Destinatario_CBSIBS = objNFSe.Complemento_Ende_Destinatario;
            objNFSe.Bairro_Destinatario_CBSIBS = objNFSe.Bairro_Destinatario;
            objNFSe.CEP_Destinatario_CBSIBS  = objNFSe.CEP_Destinatario;
            objNFSe.Cidade_Destinatario_CBSIBS = objNFSe.Cidade_Destinatario;
            objNFSe.UF_Destinatario_CBSIBS   = objNFSe.UF_Destinatario;
            objNFSe.Pais_Destinatario_CBSIBS  = objNFSe.Pais_Destinatario;
            objNFSe.Email_Destinatario_CBSIBS = objNFSe.Email_Destinatario;

            // Only this one note goes into the batch before the XML is generated.
            LoteEnvio.NFe.Add(objNFSe);
            LoteEnvio.Gerar_Xml_Envio_Lote();
        }

        public void Monta_ConsultarNFSeEnvio(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // The query also writes under nfse\Envio\. It cleans the sender CNPJ through
            // CALTARIX_Pegar_CNPJ_Sem_Formatacao instead of Limpar_CNPJ_CPF.
            clsLote_cbs LoteEnvio = new clsLote_cbs(Retorna_Path(objNota_Fiscal, "Envio"));
            LoteEnvio.CPF_CNPJ_Remetente = objNota_Fiscal.Filial.CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();

            clsNFSe_cbs objNFSe = new clsNFSe_cbs();
            objNFSe.Numero_NF = objNota_Fiscal.Numero.ToString();
            // The query identifies the note by its number with the series fixed to "1", whatever
            // the note's fiscal series.
            objNFSe.Serie_NF  = "1";

            LoteEnvio.NFe.Add(objNFSe);
            LoteEnvio.Gerar_Xml_ConsultarNFSeEnvio();
        }

        public void Processa_Retorno(string sCaminho_XML)
        {
            // Load reads the whole file at once and throws if it is missing or not well-formed
            // XML.
            XmlDocument Retorno = new XmlDocument();
            Retorno.Load(sCaminho_XML);

            string sNumeroNota = string.Empty;
            string sNumeroRPS  = string.Empty;
            string sCodigoAutenticacao = string.Empty;
            string sDataEmissao = string.Empty;

            XmlNodeList arrListaXML;

            // When a notafiscal_lote element exists, only its direct notafiscal children are
            // taken; otherwise every notafiscal element in the document is.
            XmlNode loteNode = Retorno.GetElementsByTagName("notafiscal_lote").Item(0);
            if (loteNode != null)
                arrListaXML = loteNode.SelectNodes("notafiscal");
            else
                arrListaXML = Retorno.GetElementsByTagName("notafiscal");

            // Captura erro de rejeição do lote (<string> no XML de retorno)
            XmlNode erroNode = Retorno.GetElementsByTagName("string").Item(0);
            // A <string> element anywhere in the reply is treated as a rejection, and the whole
            // file is dropped with an exception, also when it holds no notafiscal element.
            if (erroNode != null && erroNode.FirstChild != null)
            {
                string sMsgRejeicao = erroNode.FirstChild.Value;
                throw new System.Exception("SIGISS Valinhos rejeitou o lote: " + sMsgRejeicao);
            }

            // A reply with no notafiscal element and no rejection returns here.
            if (arrListaXML == null || arrListaXML.Count == 0)
                return;

            foreach (XmlNode itemNode in arrListaXML)
            {
                // The four values are reset for each note so nothing carries over from the
                // previous one.
                sNumeroNota    = string.Empty;
                sCodigoAutenticacao = string.Empty;
                sNumeroRPS     = string.Empty;
                sDataEmissao   = string.Empty;

                foreach (XmlNode childNode in itemNode.ChildNodes)
                {
                    // Only element children with content are read: an empty element leaves its
                    // value empty, and unknown names are ignored.
                    if (childNode.NodeType == XmlNodeType.Element && childNode.FirstChild != null)
                    {
                        switch (childNode.Name)
                        {
                            case "numero_nf":    sNumeroNota        = childNode.FirstChild.Value; break;
                            case "codigo":       sCodigoAutenticacao = childNode.FirstChild.Value; break;
                            case "rps":          sNumeroRPS         = childNode.FirstChild.Value; break;
                            case "data_emissao": sDataEmissao       = childNode.FirstChild.Value; break;
                        }
                    }
                }

                // Notes without numero_nf are skipped. The issue date later goes through
                // Convert.ToDateTime, so a note whose data_emissao is missing or unparsable in the
                // current culture throws FormatException and stops the remaining notes.
                if (!string.IsNullOrEmpty(sNumeroNota))
                    Update_Nota_XML_Retorno(sNumeroNota, sNumeroRPS, sCodigoAutenticacao, sDataEmissao);
            }
        }

        /// <summary>
        /// Runs the stored procedure that assigns an RPS number to the document with the given key,
        /// passed as a Char parameter. Any error is passed through Erros.Traduzir_Erro and
        /// rethrown.
        /// </summary>
        public void Update_Atribuir_Numero_RPS(string sFiou_Pkey)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsNfse_Valinhos_Atribuir_Numero_RPS");

            SP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Writes one returned note into the database through a stored procedure keyed by the note
        /// number, together with the RPS, authentication code and issue date.
        /// </summary>
        public void Update_Nota_XML_Retorno(string sNumero_Nota, string sNumero_RPS, string sCodigo_Autenticacao, string sData_Emissao)
        {
            Stored_Procedure SP = new Stored_Procedure("sp_clsNfse_Valinhos_Update_XML_Retorno");

            // Line feeds inside the text values are removed. The date is parsed with the current
            // culture, and empty text throws FormatException before the procedure runs.
            SP.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.VarChar, sNumero_Nota.Replace("\n", string.Empty), false);
            SP.Adicionar_Parametro("@fiex_nfse_numero_rps", SqlDbType.VarChar, sNumero_RPS.Replace("\n", string.Empty), false);
            SP.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, sCodigo_Autenticacao.Replace("\n", string.Empty), false);
            SP.Adicionar_Parametro("@fiou_nfe_protocolo_datetime", SqlDbType.DateTime, Convert.ToDateTime(sData_Emissao), false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }
        }

        /// <summary>
        /// Reads the NFE_UNINFE_PATH parameter for the note's branch, with "" as its last argument,
        /// and adds a trailing backslash when missing. It then appends nfse\&lt;folder&gt;\: a
        /// parameter "base" gives "base\nfse\Envio\", and "base\" gives the same.
        /// </summary>
        private string Retorna_Path(clsNota_Fiscal_Propria objNota_Fiscal, string Ultima_Pasta)
        {
            string sPath = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;
            if (Texto.Pegar_Direita(sPath, 1) != "\\")
                sPath = sPath + "\\";

            return sPath + "nfse\\" + Ultima_Pasta + "\\";
        }
    }
}
