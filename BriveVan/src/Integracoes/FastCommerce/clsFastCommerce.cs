/*
 * Talks to a store back-office endpoint over HTTPS and turns its XML replies into typed records.
 * Three request methods each build a form-urlencoded body by chaining BuildParam for the
 * credentials, a method name and call-specific fields. Each POSTs that body to the same fixed
 * endpoint and returns the whole reply as one string, decoded as ISO-8859-1. Pegar_Registros then
 * takes such a reply, walks the registro elements and copies each child's nome/valor attribute
 * pair into a clsRegistro by label. The class keeps no state between calls, so they can be made in
 * any order; Pegar_Registros yields records only from XML shaped like those replies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net.Http.Headers;

namespace BriveVan.Integracoes.FastCommerce
{
    /// <summary>
    /// Static and field-free: each call creates its own request, stream and reader, so concurrent
    /// calls share nothing inside this class.
    /// </summary>
    public static class clsFastCommerce
    {
        /// <summary>
        /// Sends the generic request: nine fields in a fixed order, with Par2 and Par3 passed
        /// through unchanged. With every argument empty the body reads
        /// "StoreName=&amp;StoreID=&amp;...&amp;OutputFormat=&amp;". A null argument gives the same
        /// empty value, because string concatenation treats null as empty. Returns the raw reply
        /// text; no parsing happens here.
        /// </summary>
        public static string Pegar_XML(string StoreName, string StoreID, string Username, string Password, string method, string ObjectID, string Par2, string Par3, string OutputFormat)
        {
            // Built by repeated concatenation; every pair ends with '&', so the finished body
            // always carries a trailing ampersand.
            string sParam = String.Empty;

            sParam += BuildParam("StoreName", StoreName);
            sParam += BuildParam("StoreID", StoreID);
            sParam += BuildParam("Username", Username);
            sParam += BuildParam("Password", Password);
            sParam += BuildParam("method", method);
            sParam += BuildParam("ObjectID", ObjectID);
            sParam += BuildParam("Par2", Par2);
            sParam += BuildParam("Par3", Par3);
            sParam += BuildParam("OutputFormat", OutputFormat);


            // WebRequest.Create picks the handler from the scheme; for this https address it
            // returns an HttpWebRequest, which is why the later cast to HttpWebResponse holds.
            System.Net.WebRequest request = System.Net.WebRequest.Create("https://www.store.example/sistema/adm/APILogon.asp");
            
            request.Method = "POST";

            string postData = sParam;
            // The body goes out as UTF-8 while the reply is read as ISO-8859-1 below; the two
            // directions use different encodings.
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(postData);
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength must be the byte count, not the character count: "Preço" is 5
            // characters but 6 UTF-8 bytes, because "ç" takes two.
            request.ContentLength = byteArray.Length;
            // Method, ContentType and ContentLength must all be set before this call, since
            // opening the request stream starts sending the request.
            System.IO.Stream dataStream = request.GetRequestStream();

            dataStream.Write(byteArray, 0, byteArray.Length);

            // Closing the stream completes the body; only after that does GetResponse wait for the
            // server's answer.
            dataStream.Close();

            // For HTTP requests a non-success status makes GetResponse throw WebException. Nothing
            // here catches it, so it reaches the caller.
            System.Net.WebResponse response = request.GetResponse();
            // Prints only the status text, for example "OK", to the console; the body itself is
            // read next.
            Console.WriteLine(((System.Net.HttpWebResponse)response).StatusDescription);

            // Decoding as ISO-8859-1 maps each byte to one character. Accented labels such as
            // "Núm" or "Preço", which Pegar_Registros matches on, come through intact only when
            // the server sends that single-byte encoding.
            StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.GetEncoding("iso-8859-1"));

            // The stacked using blocks dispose the reader and the response once ReadToEnd returns
            // or throws.
            using (response)
            using (reader)
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Paged variant: the int page number goes out as field Page, and QtRecords is always 1000.
        /// So page 3 sends "Page=3&amp;QtRecords=1000&amp;" in place of Par2 and Par3. Each call
        /// makes one request; the caller advances the page. Transport, encodings and error
        /// behaviour match Pegar_XML.
        /// </summary>
        public static string Pegar_XML_Produto(string StoreName, string StoreID, string Username, string Password, string method, string ObjectID,
                                                int sPageRecords,
                                                string OutputFormat)
        {
            string sParam = String.Empty;

            sParam += BuildParam("StoreName", StoreName);
            sParam += BuildParam("StoreID", StoreID);
            sParam += BuildParam("Username", Username);
            sParam += BuildParam("Password", Password);
            sParam += BuildParam("method", method);
            sParam += BuildParam("ObjectID", ObjectID);
            sParam += BuildParam("Page", sPageRecords.ToString());
            // Fixed page size; a caller can treat a page with fewer than 1000 registro elements as
            // the last one only if the server fills pages completely.
            sParam += BuildParam("QtRecords", "1000");
            sParam += BuildParam("OutputFormat", OutputFormat);
            
            System.Net.WebRequest request = System.Net.WebRequest.Create("https://www.store.example/sistema/adm/APILogon.asp");

            request.Method = "POST";

            string postData = sParam;
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(postData);
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = byteArray.Length;
            System.IO.Stream dataStream = request.GetRequestStream();

            dataStream.Write(byteArray, 0, byteArray.Length);

            dataStream.Close();

            System.Net.WebResponse response = request.GetResponse();
            Console.WriteLine(((System.Net.HttpWebResponse)response).StatusDescription);

            StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.GetEncoding("iso-8859-1"));

            using (response)
            using (reader)
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Variant that sends sIdAdcional under field name Par1 and omits Par2, Par3, Page and
        /// QtRecords, making eight fields in all. Transport, encodings and error behaviour match
        /// Pegar_XML.
        /// </summary>
        public static string Pegar_XML_Produto_Descricao(string StoreName, string StoreID, string Username, string Password, string method, string ObjectID,
                                        string sIdAdcional,
                                                        string OutputFormat)
        {
            string sParam = String.Empty;

            sParam += BuildParam("StoreName", StoreName);
            sParam += BuildParam("StoreID", StoreID);
            sParam += BuildParam("Username", Username);
            sParam += BuildParam("Password", Password);
            sParam += BuildParam("method", method);
            sParam += BuildParam("ObjectID", ObjectID);
            sParam += BuildParam("Par1", sIdAdcional);
            sParam += BuildParam("OutputFormat", OutputFormat);

            System.Net.WebRequest request = System.Net.WebRequest.Create("https://www.store.example/sistema/adm/APILogon.asp");

            request.Method = "POST";

            string postData = sParam;
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(postData);
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = byteArray.Length;
            System.IO.Stream dataStream = request.GetRequestStream();

            dataStream.Write(byteArray, 0, byteArray.Length);

            dataStream.Close();

            System.Net.WebResponse response = request.GetResponse();
            Console.WriteLine(((System.Net.HttpWebResponse)response).StatusDescription);

            StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.GetEncoding("iso-8859-1"));

            using (response)
            using (reader)
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Parses a reply from the methods above into one clsRegistro per registro element, in
        /// document order. LoadXml throws XmlException on malformed or empty text, so no list is
        /// returned in that case. A document with no registro elements yields an empty list.
        /// </summary>
        public static List<clsRegistro> Pegar_Registros(string sXML)
        {
            List <clsRegistro> lstRegistro = new List<clsRegistro>();

            XmlDocument doc = new XmlDocument();

            doc.LoadXml(sXML);

            // GetElementsByTagName matches registro elements at any depth, not only direct
            // children of the root, and compares the tag name case-sensitively.
            XmlNodeList registro_nodes = doc.GetElementsByTagName("registro");
            // Reused across every child node; each pass overwrites both values before they are
            // read.
            string sField = string.Empty;
            string sValue = string.Empty;
            foreach (XmlNode registro_node in registro_nodes)
            {
                // A fresh object per element, so fields missing from one registro stay null rather
                // than carrying over from the previous one. The typed date and price stay at their
                // defaults.
                clsRegistro Registro = new clsRegistro();

                // Every child node is expected to carry both a nome and a valor attribute. If
                // either is missing, the indexer returns null and reading InnerText throws
                // NullReferenceException, which aborts the whole parse.
                XmlNodeList this_record_nodes = registro_node.ChildNodes;
                foreach (XmlNode this_record in this_record_nodes)
                {
                    // An attribute's InnerText is its value: nome="Cidade" valor="Recife" gives
                    // sField "Cidade" and sValue "Recife".
                    sField = this_record.Attributes["nome"].InnerText;
                    sValue = this_record.Attributes["valor"].InnerText;
                    
                    // Labels are compared case-insensitively by upper-casing both sides with the
                    // current culture, so "cidade" and "CIDADE" both set Cidade. The first
                    // matching branch wins, and an unknown label is skipped silently. A label
                    // repeated within one registro keeps its last value. All values are stored as
                    // raw strings except DataProdAlteracao and Preco. Those two go through
                    // DateTime.Parse and decimal.Parse in the current culture and throw
                    // FormatException on bad text. Under en-US, for instance, "10,50" parses as
                    // 1050 because the comma is read as a thousands separator.
                    if (sField.ToUpper() == "Núm".ToUpper()) { Registro.Num = sValue; }
                    else if (sField.ToUpper() == "Feito em".ToUpper()) { Registro.Feito_em = sValue; }
                    else if (sField.ToUpper() == "Nome".ToUpper()) { Registro.Nome = sValue; }
                    else if (sField.ToUpper() == "E-mail".ToUpper()) { Registro.Email = sValue; }
                    else if (sField.ToUpper() == "Tipo".ToUpper()) { Registro.Tipo = sValue; }
                    else if (sField.ToUpper() == "Empresa".ToUpper()) { Registro.Empresa = sValue; }
                    else if (sField.ToUpper() == "CPF/CNPJ".ToUpper()) { Registro.CPF_CNPJ = sValue; }
                    else if (sField.ToUpper() == "RG/IE".ToUpper()) { Registro.RG_IE = sValue; }
                    else if (sField.ToUpper() == "Endereço".ToUpper()) { Registro.Endereco = sValue; }
                    else if (sField.ToUpper() == "Logradouro".ToUpper()) { Registro.Logradouro = sValue; }
                    else if (sField.ToUpper() == "Endereço número".ToUpper()) { Registro.Endereco_numero = sValue; }
                    else if (sField.ToUpper() == "Endereço complemento".ToUpper()) { Registro.Endereco_complemento = sValue; }
                    else if (sField.ToUpper() == "Bairro".ToUpper()) { Registro.Bairro = sValue; }
                    else if (sField.ToUpper() == "Cidade".ToUpper()) { Registro.Cidade = sValue; }
                    else if (sField.ToUpper() == "Estado".ToUpper()) { Registro.Estado = sValue; }
                    else if (sField.ToUpper() == "País".ToUpper()) { Registro.Pais = sValue; }
                    else if (sField.ToUpper() == "CEP".ToUpper()) { Registro.CEP = sValue; }
                    else if (sField.ToUpper() == "Telefone".ToUpper()) { Registro.Telefone = sValue; }
                    else if (sField.ToUpper() == "Celular".ToUpper()) { Registro.Celular = sValue; }
                    else if (sField.ToUpper() == "FAX".ToUpper()) { Registro.FAX = sValue; }
                    else if (sField.ToUpper() == "Nascido em".ToUpper()) { Registro.Nascido_em = sValue; }
                    else if (sField.ToUpper() == "Obs cliente".ToUpper()) { Registro.Obs_cliente = sValue; }
                    else if (sField.ToUpper() == "Campo 1".ToUpper()) { Registro.Campo_1 = sValue; }
                    else if (sField.ToUpper() == "Campo 2".ToUpper()) { Registro.Campo_2 = sValue; }
                    else if (sField.ToUpper() == "Campo 3".ToUpper()) { Registro.Campo_3 = sValue; }
                    else if (sField.ToUpper() == "Nome Pedido".ToUpper()) { Registro.Nome_Pedido = sValue; }
                    else if (sField.ToUpper() == "E-mail Pedido".ToUpper()) { Registro.Email_Pedido = sValue; }
                    else if (sField.ToUpper() == "Endereço Pedido".ToUpper()) { Registro.Endereco_Pedido = sValue; }
                    else if (sField.ToUpper() == "Logradouro Pedido".ToUpper()) { Registro.Logradouro_Pedido = sValue; }
                    else if (sField.ToUpper() == "Endereço número Pedido".ToUpper()) { Registro.Endereco_numero_Pedido = sValue; }
                    else if (sField.ToUpper() == "Endereço complemento Pedido".ToUpper()) { Registro.Endereco_complemento_Pedido = sValue; }
                    else if (sField.ToUpper() == "Bairro Pedido".ToUpper()) { Registro.Bairro_Pedido = sValue; }
                    else if (sField.ToUpper() == "Cidade Pedido".ToUpper()) { Registro.Cidade_Pedido = sValue; }
                    else if (sField.ToUpper() == "Estado Pedido".ToUpper()) { Registro.Estado_Pedido = sValue; }
                    else if (sField.ToUpper() == "País Pedido".ToUpper()) { Registro.Pais_Pedido = sValue; }
                    else if (sField.ToUpper() == "CEP Pedido".ToUpper()) { Registro.CEP_Pedido = sValue; }
                    else if (sField.ToUpper() == "Telefone Pedido".ToUpper()) { Registro.Telefone_Pedido = sValue; }
                    else if (sField.ToUpper() == "FAX Pedido".ToUpper()) { Registro.FAX_Pedido = sValue; }
                    else if (sField.ToUpper() == "Campo 1 Pedido".ToUpper()) { Registro.Campo_1_Pedido = sValue; }
                    else if (sField.ToUpper() == "Campo 2 Pedido".ToUpper()) { Registro.Campo_2_Pedido = sValue; }
                    else if (sField.ToUpper() == "Campo 3 Pedido".ToUpper()) { Registro.Campo_3_Pedido = sValue; }
                    else if (sField.ToUpper() == "Total sem frete".ToUpper()) { Registro.Total_sem_frete = sValue; }
                    else if (sField.ToUpper() == "Frete".ToUpper()) { Registro.Frete = sValue; }
                    else if (sField.ToUpper() == "Pagamento".ToUpper()) { Registro.Pagamento = sValue; }
                    else if (sField.ToUpper() == "Cartão".ToUpper()) { Registro.Cartao = sValue; }
                    else if (sField.ToUpper() == "Tecnologia Cartão".ToUpper()) { Registro.Tecnologia_Cartao = sValue; }
                    else if (sField.ToUpper() == "Parcelas".ToUpper()) { Registro.Parcelas = sValue; }
                    else if (sField.ToUpper() == "Juros a.m.".ToUpper()) { Registro.Juros_am = sValue; }
                    else if (sField.ToUpper() == "Presente".ToUpper()) { Registro.Presente = sValue; }
                    else if (sField.ToUpper() == "Status".ToUpper()) { Registro.Status = sValue; }
                    else if (sField.ToUpper() == "Obs Pedido".ToUpper()) { Registro.Obs_Pedido = sValue; }
                    else if (sField.ToUpper() == "Entregue em".ToUpper()) { Registro.Entregue_em = sValue; }
                    else if (sField.ToUpper() == "Obj SEDEX".ToUpper()) { Registro.Obj_SEDEX = sValue; }
                    else if (sField.ToUpper() == "Ref. Produto".ToUpper()) { Registro.Ref_Produto = sValue; }
                    else if (sField.ToUpper() == "Cód. Barras".ToUpper()) { Registro.Cod_Barras = sValue; }
                    else if (sField.ToUpper() == "Nome Produto".ToUpper()) { Registro.Nome_Produto = sValue; }
                    else if (sField.ToUpper() == "Qtd".ToUpper()) { Registro.Qtd = sValue; }
                    else if (sField.ToUpper() == "Preço unit".ToUpper()) { Registro.Preco_unit = sValue; }
                    else if (sField.ToUpper() == "Msg cliente".ToUpper()) { Registro.Msg_cliente = sValue; }
                    else if (sField.ToUpper() == "Local de entrega".ToUpper()) { Registro.Local_de_entrega = sValue; }
                    else if (sField.ToUpper() == "NomeLocal".ToUpper()) { Registro.NomeLocal = sValue; }
                    else if (sField.ToUpper() == "Parceiro".ToUpper()) { Registro.Parceiro = sValue; }
                    else if (sField.ToUpper() == "ThisfTransacao".ToUpper()) { Registro.ThisfTransacao = sValue; }
                    else if (sField.ToUpper() == "ThisfAutorizacao".ToUpper()) { Registro.ThisfAutorizacao = sValue; }
                    else if (sField.ToUpper() == "Esp1".ToUpper()) { Registro.Esp1 = sValue; }
                    else if (sField.ToUpper() == "Esp2".ToUpper()) { Registro.Esp2 = sValue; }
                    else if (sField.ToUpper() == "Esp3".ToUpper()) { Registro.Esp3 = sValue; }
                    else if (sField.ToUpper() == "Simp1".ToUpper()) { Registro.Simp1 = sValue; }
                    else if (sField.ToUpper() == "Simp2".ToUpper()) { Registro.Simp2 = sValue; }
                    else if (sField.ToUpper() == "Simp3".ToUpper()) { Registro.Simp3 = sValue; }
                    else if (sField.ToUpper() == "DescontoTotalSF".ToUpper()) { Registro.DescontoTotalSF = sValue; }
                    else if (sField.ToUpper() == "IDProduto".ToUpper()) { Registro.IDProduto = sValue; }
                    else if (sField.ToUpper() == "Embalar produto".ToUpper()) { Registro.Embalar_produto = sValue; }
                    else if (sField.ToUpper() == "Valor embalagem produto".ToUpper()) { Registro.Valor_embalagem_produto = sValue; }
                    else if (sField.ToUpper() == "Valor embalagem".ToUpper()) { Registro.Valor_embalagem = sValue; }
                    else if (sField.ToUpper() == "Cor".ToUpper()) { Registro.Cor = sValue; }
                    else if (sField.ToUpper() == "Desconto cupom".ToUpper()) { Registro.Desconto_cupom = sValue; }
                    else if (sField.ToUpper() == "ChangeFlagAPI".ToUpper()) { Registro.ChangeFlagAPI = sValue; }

                    else if (sField.ToUpper() == "NomeCat".ToUpper()) { Registro.Produto_NomeCat = sValue; }
                    else if (sField.ToUpper() == "CodProd".ToUpper()) { Registro.Produto_CodProd = sValue; }
                    else if (sField.ToUpper() == "NomeProd".ToUpper()) { Registro.Produto_NomeProd = sValue; }
                    else if (sField.ToUpper() == "Descricao".ToUpper()) { Registro.Produto_Descricao = sValue; }
                    else if (sField.ToUpper() == "DescrLonga".ToUpper()) { Registro.Produto_DescrLonga = sValue; }
                    else if (sField.ToUpper() == "MetaKeywordsProd".ToUpper()) { Registro.Produto_MetaKeywordsProd = sValue; }
                    else if (sField.ToUpper() == "DataProdAlteracao".ToUpper()) { Registro.Produto_DataProdAlteracao = DateTime.Parse(sValue); }
                    else if (sField.ToUpper() == "Preco".ToUpper()) { Registro.Produto_Preco = decimal.Parse(sValue); }
                    else if (sField.ToUpper() == "Adicional1".ToUpper()) { Registro.Produto_Adicional1 = sValue; }
                    else if (sField.ToUpper() == "Adicional2".ToUpper()) { Registro.Produto_Adicional2 = sValue; }
                    else if (sField.ToUpper() == "Adicional3".ToUpper()) { Registro.Produto_Adicional3 = sValue; }
                }

                // Added after all children are read, even when none matched a known label, so the
                // list length always equals the number of registro elements found.
                lstRegistro.Add(Registro);
            }

            return lstRegistro;
        }

        /// <summary>
        /// Formats one pair as name=value&amp; and inserts the value as given, without
        /// URL-encoding. Par2 with "a b" yields "Par2=a b&amp;".
        /// </summary>
        private static string BuildParam(string sName, string sValue)
        {
            return sName + "=" + sValue + "&";
        }

    }
}
