/*
 * Sends form-encoded POST requests to one remote HTTPS endpoint and turns the XML it returns into
 * lists of flat records. Each of the three request methods builds its body by chaining BuildParam
 * results, writes that body as UTF-8, reads the reply as ISO-8859-1 text and returns the raw
 * string. Pegar_Registros is a separate second step: a caller passes it one of those strings and
 * gets one clsRegistro for each registro element. The methods share no state, so nothing here
 * requires them to be called in any particular order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace BriveVan.Integracoes.FastCommerce
{
    /// <summary>
    /// Static holder for the request and parsing helpers; it has no fields, so each call depends
    /// only on its arguments and the remote reply.
    /// </summary>
    public static class clsFastCommerce
    {

        /// <summary>
        /// Posts the nine given values as form fields, in the order written below, and returns the
        /// whole response body as one string without inspecting it. Values go into the body exactly
        /// as passed. A null argument becomes an empty value, because string concatenation treats
        /// null as empty: a null Par3 yields the fragment "Par3=&amp;".
        /// </summary>
        public static string Pegar_XML(string StoreName, string StoreID, string Username, string Password, string method, string ObjectID, string Par2, string Par3, string OutputFormat)
        {
            // Collects the request body. After the nine calls it ends with a trailing '&', which
            // is sent unchanged.
            string sExec = "";

            sExec += BuildParam("StoreName", StoreName);
            sExec += BuildParam("StoreID", StoreID);
            sExec += BuildParam("Username", Username);
            sExec += BuildParam("Password", Password);
            sExec += BuildParam("method", method);
            sExec += BuildParam("ObjectID", ObjectID);
            sExec += BuildParam("Par2", Par2);
            sExec += BuildParam("Par3", Par3);
            sExec += BuildParam("OutputFormat", OutputFormat);
            
            // All three request methods hard-code this same endpoint, so changing the address
            // means editing each of them.
            string sURL = "https://www.rumo.com.br/sistema/adm/APILogon.asp";
                
            // For an https address, WebRequest.Create returns an HTTP request object, and the
            // later cast of the response to HttpWebResponse relies on that.
            System.Net.WebRequest request = System.Net.WebRequest.Create(sURL);
            request.Method = "POST";

            string postData = sExec;

            // ContentLength must carry the byte count, not the character count. In UTF-8 a
            // character such as 'ç' takes two bytes, so "a=ç&" is 4 characters but 5 bytes.
            byte[] byteArray = Encoding.UTF8.GetBytes(postData);

            // Declares the body as name=value pairs joined by '&', which is the format BuildParam
            // produces.
            request.ContentType = "application/x-www-form-urlencoded";

            // ContentLength has to be set before GetRequestStream is called, because the headers
            // are fixed once the stream is opened.
            request.ContentLength = byteArray.Length;

            System.IO.Stream dataStream = request.GetRequestStream();

            dataStream.Write(byteArray, 0, byteArray.Length);

            // Closing the request stream completes the body, so GetResponse is reached only after
            // every byte of the array has been written.
            dataStream.Close();

            // GetResponse sends the request and waits for the reply. For an HTTP error status it
            // throws a WebException; this method does not catch it, so it reaches the caller.
            System.Net.WebResponse response = request.GetResponse();

            // Writes the HTTP status text, such as "OK", to the console on every call.
            Console.WriteLine(((System.Net.HttpWebResponse)response).StatusDescription);

            // The response stream reuses the same variable; the request stream it held was already
            // closed above.
            dataStream = response.GetResponseStream();

            // The reply is decoded as ISO-8859-1, where each byte becomes exactly one character.
            // This choice is independent of the UTF-8 used for the request body above.
            System.IO.StreamReader reader = new System.IO.StreamReader(dataStream, Encoding.GetEncoding("iso-8859-1"));
            string responseFromServer = reader.ReadToEnd();
            // Closing the reader also closes the response stream underneath it. Closing the
            // response then releases the connection.
            reader.Close();
            response.Close();
                        
            // Pegar_Registros accepts a string like this one; no check is made here that the text
            // is well-formed XML.
            return responseFromServer;
           
        }

        /// <summary>
        /// Same request flow as Pegar_XML, but for paged listings: it sends a page number and a
        /// fixed page size instead of Par2 and Par3, and returns the raw reply for that one page.
        /// To get more records, a caller has to call it again with other page numbers; nothing here
        /// decides when to stop.
        /// </summary>
        public static string Pegar_XML_Produto(string StoreName, string StoreID, string Username, string Password,
            string method, string ObjectID, int sPageRecords, string OutputFormat)
        {
            string sExec = "";

            sExec += BuildParam("StoreName", StoreName);
            sExec += BuildParam("StoreID", StoreID);
            sExec += BuildParam("Username", Username);
            sExec += BuildParam("Password", Password);
            sExec += BuildParam("method", method);
            sExec += BuildParam("ObjectID", ObjectID);
            // The int page number is converted with ToString, so page 3 is sent as "Page=3&".
            sExec += BuildParam("Page", sPageRecords.ToString());
            // The page size is fixed at 1000 records per request, and no argument can change it.
            sExec += BuildParam("QtRecords", "1000");
            sExec += BuildParam("OutputFormat", OutputFormat);

            string sURL = "https://www.rumo.com.br/sistema/adm/APILogon.asp";

            System.Net.WebRequest request = System.Net.WebRequest.Create(sURL);
            request.Method = "POST";

            string postData = sExec;

            byte[] byteArray = Encoding.UTF8.GetBytes(postData);

            request.ContentType = "application/x-www-form-urlencoded";

            request.ContentLength = byteArray.Length;

            System.IO.Stream dataStream = request.GetRequestStream();

            dataStream.Write(byteArray, 0, byteArray.Length);

            dataStream.Close();

            System.Net.WebResponse response = request.GetResponse();

            Console.WriteLine(((System.Net.HttpWebResponse)response).StatusDescription);

            dataStream = response.GetResponseStream();

            System.IO.StreamReader reader = new System.IO.StreamReader(dataStream, Encoding.GetEncoding("iso-8859-1"));
            string responseFromServer = reader.ReadToEnd();
            reader.Close();
            response.Close();

            return responseFromServer;
        }


        /// <summary>
        /// Same request flow again, with the extra identifier sent as Par1 in place of Par2 and
        /// Par3 or the paging fields. The result is the raw reply text.
        /// </summary>
        public static string Pegar_XML_Produto_Descricao(string StoreName, string StoreID, string Username, string Password,
            string method, string ObjectID, string sIdAdcional, string OutputFormat)
        {
            string sExec = "";

            sExec += BuildParam("StoreName", StoreName);
            sExec += BuildParam("StoreID", StoreID);
            sExec += BuildParam("Username", Username);
            sExec += BuildParam("Password", Password);
            sExec += BuildParam("method", method);
            sExec += BuildParam("ObjectID", ObjectID);
            // sIdAdcional is sent under the field name Par1, between ObjectID and OutputFormat.
            sExec += BuildParam("Par1", sIdAdcional);
            sExec += BuildParam("OutputFormat", OutputFormat);

            string sURL = "https://www.rumo.com.br/sistema/adm/APILogon.asp";

            System.Net.WebRequest request = System.Net.WebRequest.Create(sURL);
            request.Method = "POST";

            string postData = sExec;

            byte[] byteArray = Encoding.UTF8.GetBytes(postData);

            request.ContentType = "application/x-www-form-urlencoded";

            request.ContentLength = byteArray.Length;

            System.IO.Stream dataStream = request.GetRequestStream();

            dataStream.Write(byteArray, 0, byteArray.Length);

            dataStream.Close();

            System.Net.WebResponse response = request.GetResponse();

            Console.WriteLine(((System.Net.HttpWebResponse)response).StatusDescription);

            dataStream = response.GetResponseStream();

            System.IO.StreamReader reader = new System.IO.StreamReader(dataStream, Encoding.GetEncoding("iso-8859-1"));
            string responseFromServer = reader.ReadToEnd();
            reader.Close();
            response.Close();

            return responseFromServer;
        }

        /// <summary>
        /// Parses an XML string into one clsRegistro per element named registro, in document order.
        /// Each child of a registro must carry nome and valor attributes: the nome selects the
        /// property and the valor is copied into it. A well-formed document with no registro
        /// elements yields an empty list, while text that is not well-formed makes the call throw.
        /// </summary>
        public static List<clsRegistro> Pegar_Registros(string sXML)
        {
            List<clsRegistro> lstRet = new List<clsRegistro>();            

            XmlDocument xml = new XmlDocument();
            // LoadXml throws XmlException on malformed input, and nothing here catches it, so a
            // bad reply ends the whole parse.
            xml.LoadXml(sXML);
            // GetElementsByTagName searches the whole tree, so registro elements are found at any
            // depth, not only directly under the root.
            XmlNodeList xnList = xml.GetElementsByTagName("registro");

            // Both locals are reused for every child node, and each pass overwrites both before
            // they are read.
            string sNome = string.Empty;
            string sValor = string.Empty;

            foreach (XmlNode node in xnList)
            {
                // Each registro gets a fresh object, so values never carry over between records.
                // Properties whose nome does not appear stay at their defaults.
                clsRegistro objRegistro = new clsRegistro();

                // Each child is read through its Attributes. If a child is not an element, or
                // lacks nome or valor, the lookup yields null and reading InnerText throws
                // NullReferenceException.
                foreach (XmlNode no in node.ChildNodes)
                {
                    // Only these two attributes are read; any other attributes, and any text
                    // inside the child, are ignored.
                    sNome = no.Attributes["nome"].InnerText;
                    sValor = no.Attributes["valor"].InnerText;

                    #region CAMPOS
                    // Both sides are upper-cased before comparing, so the match ignores case:
                    // "núm" and "NÚM" both map to Num. Otherwise the match is exact, so "Frete"
                    // and "Total sem frete" never collide, and a nome that matches no branch is
                    // skipped. A repeated nome overwrites the earlier value. Only
                    // DataProdAlteracao and Preco are converted, using the current culture;
                    // "12,50" becomes 12.50 under pt-BR but 1250 under en-US. Text that cannot be
                    // parsed throws FormatException.
                    if (sNome.ToUpper() == "Núm".ToUpper()) 
                        objRegistro.Num = sValor;

                    else if (sNome.ToUpper() == "Feito em".ToUpper()) objRegistro.Feito_em = sValor;

                    else if (sNome.ToUpper() == "Nome".ToUpper()) objRegistro.Nome = sValor;

                    else if (sNome.ToUpper() == "E-mail".ToUpper()) objRegistro.Email = sValor;

                    else if (sNome.ToUpper() == "Tipo".ToUpper()) objRegistro.Tipo = sValor;

                    else if (sNome.ToUpper() == "Empresa".ToUpper()) objRegistro.Empresa = sValor;

                    else if (sNome.ToUpper() == "CPF/CNPJ".ToUpper()) objRegistro.CPF_CNPJ = sValor;

                    else if (sNome.ToUpper() == "RG/IE".ToUpper()) objRegistro.RG_IE = sValor;

                    else if (sNome.ToUpper() == "Endereço".ToUpper()) objRegistro.Endereco = sValor;

                    else if (sNome.ToUpper() == "Logradouro".ToUpper()) objRegistro.Logradouro = sValor;

                    else if (sNome.ToUpper() == "Endereço número".ToUpper()) objRegistro.Endereco_numero = sValor;

                    else if (sNome.ToUpper() == "Endereço complemento".ToUpper()) objRegistro.Endereco_complemento = sValor;

                    else if (sNome.ToUpper() == "Bairro".ToUpper()) objRegistro.Bairro = sValor;

                    else if (sNome.ToUpper() == "Cidade".ToUpper()) objRegistro.Cidade = sValor;

                    else if (sNome.ToUpper() == "Estado".ToUpper()) objRegistro.Estado = sValor;

                    else if (sNome.ToUpper() == "País".ToUpper()) objRegistro.Pais = sValor;

                    else if (sNome.ToUpper() == "CEP".ToUpper()) objRegistro.CEP = sValor;

                    else if (sNome.ToUpper() == "Telefone".ToUpper()) objRegistro.Telefone = sValor;

                    else if (sNome.ToUpper() == "Celular".ToUpper()) objRegistro.Celular = sValor;

                    else if (sNome.ToUpper() == "FAX".ToUpper()) objRegistro.FAX = sValor;

                    else if (sNome.ToUpper() == "Nascido em".ToUpper()) objRegistro.Nascido_em = sValor;

                    else if (sNome.ToUpper() == "Obs cliente".ToUpper()) objRegistro.Obs_cliente = sValor;

                    else if (sNome.ToUpper() == "Campo 1".ToUpper()) objRegistro.Campo_1 = sValor;

                    else if (sNome.ToUpper() == "Campo 2".ToUpper()) objRegistro.Campo_2 = sValor;

                    else if (sNome.ToUpper() == "Campo 3".ToUpper()) objRegistro.Campo_3 = sValor;

                    else if (sNome.ToUpper() == "Nome Pedido".ToUpper()) objRegistro.Nome_Pedido = sValor;

                    else if (sNome.ToUpper() == "E-mail Pedido".ToUpper()) objRegistro.Email_Pedido = sValor;

                    else if (sNome.ToUpper() == "Endereço Pedido".ToUpper()) objRegistro.Endereco_Pedido = sValor;

                    else if (sNome.ToUpper() == "Logradouro Pedido".ToUpper()) objRegistro.Logradouro_Pedido = sValor;

                    else if (sNome.ToUpper() == "Endereço número Pedido".ToUpper()) objRegistro.Endereco_numero_Pedido = sValor;

                    else if (sNome.ToUpper() == "Endereço complemento Pedido".ToUpper()) objRegistro.Endereco_complemento_Pedido = sValor;

                    else if (sNome.ToUpper() == "Bairro Pedido".ToUpper()) objRegistro.Bairro_Pedido = sValor;

                    else if (sNome.ToUpper() == "Cidade Pedido".ToUpper()) objRegistro.Cidade_Pedido = sValor;

                    else if (sNome.ToUpper() == "Estado Pedido".ToUpper()) objRegistro.Estado_Pedido = sValor;

                    else if (sNome.ToUpper() == "País Pedido".ToUpper()) objRegistro.Pais_Pedido = sValor;

                    else if (sNome.ToUpper() == "CEP Pedido".ToUpper()) objRegistro.CEP_Pedido = sValor;

                    else if (sNome.ToUpper() == "Telefone Pedido".ToUpper()) objRegistro.Telefone_Pedido = sValor;

                    else if (sNome.ToUpper() == "FAX Pedido".ToUpper()) objRegistro.FAX_Pedido = sValor;

                    else if (sNome.ToUpper() == "Campo 1 Pedido".ToUpper()) objRegistro.Campo_1_Pedido = sValor;

                    else if (sNome.ToUpper() == "Campo 2 Pedido".ToUpper()) objRegistro.Campo_2_Pedido = sValor;

                    else if (sNome.ToUpper() == "Campo 3 Pedido".ToUpper()) objRegistro.Campo_3_Pedido = sValor;

                    else if (sNome.ToUpper() == "Total sem frete".ToUpper()) objRegistro.Total_sem_frete = sValor;

                    else if (sNome.ToUpper() == "Frete".ToUpper()) objRegistro.Frete = sValor;

                    else if (sNome.ToUpper() == "Pagamento".ToUpper()) objRegistro.Pagamento = sValor;

                    else if (sNome.ToUpper() == "Cartão".ToUpper()) objRegistro.Cartao = sValor;

                    else if (sNome.ToUpper() == "Tecnologia Cartão".ToUpper()) objRegistro.Tecnologia_Cartao = sValor;

                    else if (sNome.ToUpper() == "Parcelas".ToUpper()) objRegistro.Parcelas = sValor;

                    else if (sNome.ToUpper() == "Juros a.m.".ToUpper()) objRegistro.Juros_am = sValor;

                    else if (sNome.ToUpper() == "Presente".ToUpper()) objRegistro.Presente = sValor;

                    else if (sNome.ToUpper() == "Status".ToUpper()) objRegistro.Status = sValor;

                    else if (sNome.ToUpper() == "Obs Pedido".ToUpper()) objRegistro.Obs_Pedido = sValor;

                    else if (sNome.ToUpper() == "Entregue em".ToUpper()) objRegistro.Entregue_em = sValor;

                    else if (sNome.ToUpper() == "Obj SEDEX".ToUpper()) objRegistro.Obj_SEDEX = sValor;

                    else if (sNome.ToUpper() == "Ref. Produto".ToUpper()) objRegistro.Ref_Produto = sValor;

                    else if (sNome.ToUpper() == "Cód. Barras".ToUpper()) objRegistro.Cod_Barras = sValor;

                    else if (sNome.ToUpper() == "Nome Produto".ToUpper()) objRegistro.Nome_Produto = sValor;

                    else if (sNome.ToUpper() == "Qtd".ToUpper()) objRegistro.Qtd = sValor;

                    else if (sNome.ToUpper() == "Preço unit".ToUpper()) objRegistro.Preco_unit = sValor;

                    else if (sNome.ToUpper() == "Msg cliente".ToUpper()) objRegistro.Msg_cliente = sValor;

                    else if (sNome.ToUpper() == "Local de entrega".ToUpper()) objRegistro.Local_de_entrega = sValor;

                    else if (sNome.ToUpper() == "NomeLocal".ToUpper()) objRegistro.NomeLocal = sValor;

                    else if (sNome.ToUpper() == "Parceiro".ToUpper()) objRegistro.Parceiro = sValor;

                    else if (sNome.ToUpper() == "ThisfTransacao".ToUpper()) objRegistro.ThisfTransacao = sValor;

                    else if (sNome.ToUpper() == "ThisfAutorizacao".ToUpper()) objRegistro.ThisfAutorizacao = sValor;

                    else if (sNome.ToUpper() == "Esp1".ToUpper()) objRegistro.Esp1 = sValor;

                    else if (sNome.ToUpper() == "Esp2".ToUpper()) objRegistro.Esp2 = sValor;

                    else if (sNome.ToUpper() == "Esp3".ToUpper()) objRegistro.Esp3 = sValor;

                    else if (sNome.ToUpper() == "Simp1".ToUpper()) objRegistro.Simp1 = sValor;

                    else if (sNome.ToUpper() == "Simp2".ToUpper()) objRegistro.Simp2 = sValor;

                    else if (sNome.ToUpper() == "Simp3".ToUpper()) objRegistro.Simp3 = sValor;

                    else if (sNome.ToUpper() == "DescontoTotalSF".ToUpper()) objRegistro.DescontoTotalSF = sValor;

                    else if (sNome.ToUpper() == "IDProduto".ToUpper()) objRegistro.IDProduto = sValor;

                    else if (sNome.ToUpper() == "Embalar produto".ToUpper()) objRegistro.Embalar_produto = sValor;

                    else if (sNome.ToUpper() == "Valor embalagem produto".ToUpper()) objRegistro.Valor_embalagem_produto = sValor;

                    else if (sNome.ToUpper() == "Valor embalagem".ToUpper()) objRegistro.Valor_embalagem = sValor;

                    else if (sNome.ToUpper() == "Cor".ToUpper()) objRegistro.Cor = sValor;

                    else if (sNome.ToUpper() == "Desconto cupom".ToUpper()) objRegistro.Desconto_cupom = sValor;

                    else if (sNome.ToUpper() == "ChangeFlagAPI".ToUpper()) objRegistro.ChangeFlagAPI = sValor;

                    else if (sNome.ToUpper() == "NomeCat".ToUpper()) objRegistro.Produto_NomeCat = sValor;

                    else if (sNome.ToUpper() == "CodProd".ToUpper()) objRegistro.Produto_CodProd = sValor;

                    else if (sNome.ToUpper() == "NomeProd".ToUpper()) objRegistro.Produto_NomeProd = sValor;

                    else if (sNome.ToUpper() == "Descricao".ToUpper()) objRegistro.Produto_Descricao = sValor;

                    else if (sNome.ToUpper() == "DescrLonga".ToUpper()) objRegistro.Produto_DescrLonga = sValor;

                    else if (sNome.ToUpper() == "MetaKeywordsProd".ToUpper()) objRegistro.Produto_MetaKeywordsProd = sValor;

                    else if (sNome.ToUpper() == "DataProdAlteracao".ToUpper()) objRegistro.Produto_DataProdAlteracao = DateTime.Parse(sValor);

                    else if (sNome.ToUpper() == "Preco".ToUpper()) objRegistro.Produto_Preco = decimal.Parse(sValor);

                    else if (sNome.ToUpper() == "Adicional1".ToUpper()) objRegistro.Produto_Adicional1 = sValor;

                    else if (sNome.ToUpper() == "Adicional2".ToUpper()) objRegistro.Produto_Adicional2 = sValor;

                    else if (sNome.ToUpper() == "Adicional3".ToUpper()) objRegistro.Produto_Adicional3 = sValor;

                    #endregion

                }
                // The record is added even if none of its children matched a known nome, so the
                // list length always equals the number of registro elements.
                lstRet.Add(objRegistro);
            }
            // The list follows the document order of the registro elements.
            return lstRet;
        }


        /// <summary>
        /// Formats one form field as name=value followed by '&amp;'. BuildParam("Page", "2")
        /// returns "Page=2&amp;". Neither part is escaped, so the text is sent exactly as given.
        /// </summary>
        private static string BuildParam(string sName, string sValue)
        {
            string sRetorno = sName + "=" + sValue + "&";

            return sRetorno;
        }


    }

    /// <summary>
    /// Flat holder for the fields read from one registro element. All properties except two are
    /// strings holding the valor text unchanged, so a caller that needs numbers or dates from them
    /// must convert them itself. A property is set only when a child with the matching nome was
    /// present; otherwise a string property stays null.
    /// </summary>
    public class clsRegistro
    {
        public string Num { get; set; }

        public string Feito_em { get; set; }

        public string Nome { get; set; }

        public string Email { get; set; }

        public string Tipo { get; set; }

        public string Empresa { get; set; }

        public string CPF_CNPJ { get; set; }

        public string RG_IE { get; set; }

        public string Endereco { get; set; }

        public string Logradouro { get; set; }

        public string Endereco_numero { get; set; }

        public string Endereco_complemento { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string Estado { get; set; }

        public string Pais { get; set; }

        public string CEP { get; set; }

        public string Telefone { get; set; }

        public string Celular { get; set; }

        public string FAX { get; set; }

        public string Nascido_em { get; set; }

        public string Obs_cliente { get; set; }

        public string Campo_1 { get; set; }

        public string Campo_2 { get; set; }

        public string Campo_3 { get; set; }

        public string Nome_Pedido { get; set; }

        public string Email_Pedido { get; set; }

        public string Endereco_Pedido { get; set; }

        public string Logradouro_Pedido { get; set; }

        public string Endereco_numero_Pedido { get; set; }

        public string Endereco_complemento_Pedido { get; set; }

        public string Bairro_Pedido { get; set; }

        public string Cidade_Pedido { get; set; }

        public string Estado_Pedido { get; set; }

        public string Pais_Pedido { get; set; }

        public string CEP_Pedido { get; set; }

        public string Telefone_Pedido { get; set; }

        public string FAX_Pedido { get; set; }

        public string Campo_1_Pedido { get; set; }

        public string Campo_2_Pedido { get; set; }

        public string Campo_3_Pedido { get; set; }

        public string Total_sem_frete { get; set; }

        public string Frete { get; set; }

        public string Pagamento { get; set; }

        public string Cartao { get; set; }

        public string Tecnologia_Cartao { get; set; }

        public string Parcelas { get; set; }

        public string Juros_am { get; set; }

        public string Presente { get; set; }

        public string Status { get; set; }

        public string Obs_Pedido { get; set; }

        public string Entregue_em { get; set; }

        public string Obj_SEDEX { get; set; }

        public string Ref_Produto { get; set; }

        public string Cod_Barras { get; set; }

        public string Nome_Produto { get; set; }

        public string Qtd { get; set; }

        public string Preco_unit { get; set; }

        public string Msg_cliente { get; set; }

        public string Local_de_entrega { get; set; }

        public string NomeLocal { get; set; }

        public string Parceiro { get; set; }

        public string ThisfTransacao { get; set; }

        public string ThisfAutorizacao { get; set; }

        public string Esp1 { get; set; }

        public string Esp2 { get; set; }

        public string Esp3 { get; set; }

        public string Simp1 { get; set; }

        public string Simp2 { get; set; }

        public string Simp3 { get; set; }

        public string DescontoTotalSF { get; set; }

        public string IDProduto { get; set; }

        public string Embalar_produto { get; set; }

        public string Valor_embalagem_produto { get; set; }

        public string Valor_embalagem { get; set; }

        public string Cor { get; set; }

        public string Desconto_cupom { get; set; }

        public string ChangeFlagAPI { get; set; }

        public string Produto_NomeCat { get; set; }

        public string Produto_CodProd { get; set; }

        public string Produto_NomeProd { get; set; }

        public string Produto_Descricao { get; set; }

        public string Produto_DescrLonga { get; set; }

        public string Produto_MetaKeywordsProd { get; set; }

        /// <summary>
        /// Set by DateTime.Parse from the DataProdAlteracao value. When that field is absent it
        /// stays at DateTime.MinValue.
        /// </summary>
        public DateTime Produto_DataProdAlteracao { get; set; }

        /// <summary>
        /// Set by decimal.Parse from the Preco value. When that field is absent it stays 0, so a
        /// caller cannot tell a missing price from a price of zero.
        /// </summary>
        public decimal Produto_Preco { get; set; }

        public string Produto_Adicional1 { get; set; }

        public string Produto_Adicional2 { get; set; }

        public string Produto_Adicional3 { get; set; }

    }
}
