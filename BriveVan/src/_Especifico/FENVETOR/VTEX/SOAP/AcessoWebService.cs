/*
 * Pushes product, stock, specification and image data to the VTEX catalog SOAP service.
 * AcessoWebService builds a configured WCF client the first time an object needs it, and the
 * derived classes make every call through the vtexService property. Each Integra or Ativa method
 * reads the item given to its constructor or properties, fetches the current VTEX record and
 * writes the changes back. Image integration first clears the SKU's images, then uploads each
 * matching .jpg from a configured folder (by FTP or by a base64 web service call) and registers it
 * with a URL built from a configured prefix. Folders, URLs and FTP credentials are read through
 * clsParametro on SQL connections opened inside each method.
 */
using CALTARIX;
using BriveVan.Objetos;
using System;
using System.Linq;
using System.ServiceModel;


namespace BriveVan._Especifico.FENVETOR.Vtex.SOAP
{
    /// <summary>
    /// Base for the VTEX integration classes. It only supplies the shared, lazily built service
    /// client.
    /// </summary>
    public class AcessoWebService
    {

        /// <summary>
        /// Per-instance cache of the client. Each object that derives from this class creates its
        /// own client on first use.
        /// </summary>
        BriveVan.Vtex_Service.ServiceClient m_objVtexService;

        protected BriveVan.Vtex_Service.ServiceClient vtexService
        {
            get
            {
               
                    // The client is built on the first access and then reused by every later call
                    // on the same object.
                    if (m_objVtexService == null)
                    {
                       
                        string Chave = "YOUR_VTEX_APP_TOKEN";
                        string User = "YOUR_VTEX_APP_KEY";
                        m_objVtexService = getVtexService("https://webservice-store.vtexcommerce.example/service.svc", User, Chave);
                       
                    }
                    return m_objVtexService;

               

            }
        }

        /// <summary>
        /// Builds a BasicHttpBinding client for the given endpoint. Credentials are attached only
        /// when both the user and the password are non-blank.
        /// </summary>
        private Vtex_Service.ServiceClient getVtexService(string strWebService, string strUser, string strPassword)
        {




            // Blank or whitespace in either value turns authentication off entirely, and the
            // binding then keeps its default security mode.
            bool usaSenha = !string.IsNullOrWhiteSpace(strUser) && !string.IsNullOrWhiteSpace(strPassword);

            var binding = new BasicHttpBinding();
            int maxSize = 2000000;  // Tamanho máximo permitido 2 MB 

            // The same 2,000,000 limit is applied to every reader quota, the message size and the
            // buffer sizes. Larger responses, such as a big product list, fail when they are read.
            binding.ReaderQuotas.MaxDepth = maxSize;
            binding.ReaderQuotas.MaxArrayLength = maxSize;
            binding.ReaderQuotas.MaxBytesPerRead = maxSize;
            binding.ReaderQuotas.MaxNameTableCharCount = maxSize;
            binding.ReaderQuotas.MaxStringContentLength = maxSize;
            binding.MaxReceivedMessageSize = (long)maxSize;
            binding.MaxBufferPoolSize = (long)maxSize;
            binding.MaxBufferSize = maxSize;
            // TimeSpan(0, 2, 0) is two minutes. The close, open, receive and send timeouts all
            // share this value.
            binding.CloseTimeout = new TimeSpan(0, 2, 00);
            binding.OpenTimeout = binding.CloseTimeout;
            binding.ReceiveTimeout = binding.CloseTimeout;
            binding.SendTimeout = binding.CloseTimeout;

            if (usaSenha)
            {

                // Transport mode requires an https endpoint. Basic credentials are then sent in
                // the HTTP header over that channel.
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            }
            var cliWsClient = new Vtex_Service.ServiceClient(binding, new EndpointAddress(strWebService));

            // Se necessitar implantar a senha, estaremos utilizando o modo de segurança
            if (usaSenha)
            {

                // The credentials are set after the client is created, and only when the binding
                // was configured for Basic authentication above.
                cliWsClient.ClientCredentials.UserName.UserName = strUser;
                cliWsClient.ClientCredentials.UserName.Password = strPassword;
            }
            return cliWsClient;
        }
    }

    /// <summary>
    /// Writes product specification values through the shared client.
    /// </summary>
    public class vtexEspeficiacoes_Sku : AcessoWebService
    {
        public void IntegraEspeficiacoes_Sku()
        {
          
            
        }
        public void IntegraEspecificacoes_Insert(int ID, string sDesigners)
        {
            string[] obj = { sDesigners };
            // The same single-value array is written under two field names, "Designers" and
            // "Designer", for product ID. Each call is a separate service request, so a failure in
            // the second call leaves the first one already applied.
            vtexService.ProductEspecificationInsert(ID, "Designers", obj);
            vtexService.ProductEspecificationInsert(ID, "Designer", obj);
            
           

        }

        

    }

   



    /// <summary>
    /// Sends the available quantity of one SKU to VTEX. IdSku and Disponivel must be set before
    /// IntegraEstoque is called.
    /// </summary>
    public class vtexEstoque : AcessoWebService
    {

        /// <summary>
        /// IdSku and IdEstoque start at 1, so an object whose properties are never set works on SKU
        /// 1.
        /// </summary>
        private int myIdSku = 1;

        private int myIdEstoque = 1;

        private int myDisponivel;

        public vtexEstoque()
        {
           
        }
        public int Disponivel
        {
            get { return myDisponivel; }
            set { myDisponivel = value; }
        }

        public int IdSku
        {
            get { return myIdSku; }
            set { myIdSku = value; }
        }

        public int IdEstoque
        {
            get { return myIdEstoque; }
            set { myIdEstoque = value; }
        }

        /// <summary>
        /// Returns false when VTEX has no SKU with IdSku, and true after the stock update. Service
        /// errors are rethrown to the caller.
        /// </summary>
        public bool IntegraEstoque()
        {
            bool flag = false;

            try
            {
                var objSku = vtexService.StockKeepingUnitGet(myIdSku);
                if (objSku != null)
                {
                    // The update uses the literal warehouse 1 and the SKU Id returned by VTEX. It
                    // stamps the quantity with today's date at midnight.
                    vtexService.WareHouseIStockableUpdate(1, (int)objSku.Id, myDisponivel, DateTime.Today);
                    flag = true;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;

        }
       

    }

  

    /// <summary>
    /// Re-sends the photos of one SKU. IntegraImagem needs the clsProduto constructor and
    /// IntegraImagem_Excel needs the clsProduct_Excel_Vtex constructor, because each method reads
    /// only its own field.
    /// </summary>
    public class vtexImagem : AcessoWebService
    {

        public Objetos.clsProduto objProd;
        public VTEX.clsProduct_Excel_Vtex objProd_Excel;
        public DateTime myData_Atual;
        public vtexImagem(Objetos.clsProduto objProd)
        {
            this.objProd = objProd;
        }
        
        public vtexImagem(VTEX.clsProduct_Excel_Vtex objProd_Excel)
        {
            this.objProd_Excel = objProd_Excel;
        }

        public vtexImagem()
        {
            
        }
        /// <summary>
        /// Used as DateLastModified on every image. If it is not set, the value is DateTime's
        /// default (year 1).
        /// </summary>
        public DateTime Data_Atual
        {
            get { return myData_Atual; }
            set { myData_Atual = value; }
        }

        /// <summary>
        /// Takes the SKU id from objProd.Codigo_Resumido. The method returns false when the SKU is
        /// missing, the folder is missing or no file qualifies.
        /// </summary>
        public bool IntegraImagem()
        {
            bool flag = false;
            // The connection is used by clsParametro.Pegar below and closed on both the success
            // path and the error path.
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                int id_sku = objProd.Codigo_Resumido;
                var objSku = vtexService.StockKeepingUnitGet(id_sku);
                if (objSku != null)
                {
                    // All existing images of the SKU are removed before any new ones are added. If
                    // the folder is missing or empty afterwards, the SKU is left with no images.
                    vtexService.StockKeepingUnitImageRemove(id_sku);
                    
                    // The folder path is concatenated directly with file names later, so the
                    // parameter must end with a path separator.
                    string caminho_foto = clsParametro.Pegar(conexao, "FENVETOR_VTEX_PASTA_IMAGE", "").Valor;
                    if (System.IO.Directory.Exists(caminho_foto))
                    {
                        // The pattern matches files whose names start with the SKU code. For SKU
                        // 12 it returns "12_P.jpg" and also "123_P.jpg", which the check below
                        // then filters out.
                        string[] files = System.IO.Directory.GetFiles(caminho_foto, id_sku + "*.jpg");
                        foreach (string file in files)
                        {
                            // Names where another digit follows the SKU code, such as "123_P.jpg" for SKU 12, are skipped.
                            string nome = System.IO.Path.GetFileName(file);
                            // The length check keeps the index lookup in range for a name no
                            // longer than the code.
                            if (nome.Length <= id_sku.ToString().Length || char.IsDigit(nome[id_sku.ToString().Length])) continue;
                            BriveVan._Especifico.FENVETOR.Vtex.Util_Vtex objFunLabes = new Util_Vtex();
                            System.IO.FileInfo info = new System.IO.FileInfo(file);
                            // The FTP upload runs before the image is registered. An upload
                            // failure throws and skips ImageInsertUpdate for this file and for all
                            // later files.
                            Upload_Documento_Telnevia_Info(info);
                            string Labels = objFunLabes.Retona_Labels_Imagem(info.Name);
                            BriveVan.Vtex_Service.ImageDTO objImg = new BriveVan.Vtex_Service.ImageDTO();
                            objImg.DateLastModified = myData_Atual;
                            // Keeps at most the first 100 characters. A 150-character description
                            // is cut to 100, and a shorter one is used whole.
                            objImg.Description = objProd.Descricao.Substring(0, Math.Min(100, objProd.Descricao.Length));
                            objImg.FileLocation = "";
                            objImg.Name = info.Name;
                            objImg.StockKeepingUnitId = id_sku;
                            // Because the name starts with the SKU digits, "_P" can never sit at
                            // index 0. "12_P.jpg" gives index 2, so the image is main. Every file
                            // containing "_P" is marked main, so several files can be.
                            if (info.Name.IndexOf("_P") > 0)
                            {
                                objImg.IsMain = true;
                            }
                            else
                            {
                                objImg.IsMain = false;
                            }
                            objImg.Label = Labels;
                            objImg.Tag = "";
                            // The public URL is the configured prefix followed by the file name.
                            // The parameter is read again for each file.
                            objImg.Url = clsParametro.Pegar(conexao, "FENVETOR_VTEX_DOWNLOAD_IMAGE", "").Valor + info.Name;
                            vtexService.ImageInsertUpdate(objImg);
                            flag = true;

                        }
                    }
                }

                conexao.Fechar();

            }
            catch (Exception ex)
            {
                conexao.Fechar();
                // Once at least one image has been registered, a later exception is swallowed and
                // the method returns true. An error before the first registration is rethrown.
                if (!flag)
                {
                    flag = false;
                    throw ex;
                }
            }

            return flag;

        }

        /// <summary>
        /// Same flow as IntegraImagem, but it reads objProd_Excel and uploads through the base64
        /// web service instead of FTP.
        /// </summary>
        public bool IntegraImagem_Excel()
        {
            bool flag = false;
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                int id_sku = objProd_Excel.Codigo_Resumido;
                var objSku = vtexService.StockKeepingUnitGet(id_sku);
                if (objSku != null)
                {
                    vtexService.StockKeepingUnitImageRemove(id_sku);

                    string caminho_foto = clsParametro.Pegar(conexao, "FENVETOR_VTEX_PASTA_IMAGE", "").Valor;
                    if (System.IO.Directory.Exists(caminho_foto))
                    {
                        string[] files = System.IO.Directory.GetFiles(caminho_foto, id_sku + "*.jpg");
                        foreach (string file in files)
                        {
                            // Names where another digit follows the SKU code, such as "123_P.jpg" for SKU 12, are skipped.
                            string nome = System.IO.Path.GetFileName(file);
                            if (nome.Length <= id_sku.ToString().Length || char.IsDigit(nome[id_sku.ToString().Length])) continue;
                            BriveVan._Especifico.FENVETOR.Vtex.Util_Vtex objFunLabes = new Util_Vtex();
                            System.IO.FileInfo info = new System.IO.FileInfo(file);
                            // The upload goes through Upload_Documento, which sends the whole file
                            // in one web service call.
                            Upload_Documento(info);
                            string Labels = objFunLabes.Retona_Labels_Imagem(info.Name);
                            BriveVan.Vtex_Service.ImageDTO objImg = new BriveVan.Vtex_Service.ImageDTO();
                            objImg.DateLastModified = myData_Atual;
                            objImg.Description = objProd_Excel.Descricao.Substring(0, Math.Min(100, objProd_Excel.Descricao.Length));
                            objImg.FileLocation = "";
                            objImg.Name = info.Name;
                            objImg.StockKeepingUnitId = id_sku;
                            if (info.Name.IndexOf("_P") > 0)
                            {
                                objImg.IsMain = true;
                            }
                            else
                            {
                                objImg.IsMain = false;
                            }
                            objImg.Label = Labels;
                            objImg.Tag = "";
                            objImg.Url = clsParametro.Pegar(conexao, "FENVETOR_VTEX_DOWNLOAD_IMAGE", "").Valor + info.Name;
                            vtexService.ImageInsertUpdate(objImg);
                            flag = true;

                        }
                    }
                }

                conexao.Fechar();

            }
            catch (Exception ex)
            {
                conexao.Fechar();
                if (!flag)
                {
                    flag = false;
                    throw ex;
                }
            }

            return flag;

        }



        /// <summary>
        /// Copies one image to the web server. It reads the file from the image folder,
        /// base64-encodes its full content and sends it under the IIS folder parameter plus the
        /// file name.
        /// </summary>
        public void Upload_Documento(System.IO.FileInfo info)
        {


            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            string caminho_foto = clsParametro.Pegar(conexao, "FENVETOR_VTEX_PASTA_IMAGE", "").Valor;


            string objUpload_IIS = clsParametro.Pegar(conexao, "FENVETOR_VTEX_PASTA_IIS", "").Valor;

            BriveVan.WebAtmos_Fenvetor_Service.WebService_FenvetorSoapClient webService = new BriveVan.WebAtmos_Fenvetor_Service.WebService_FenvetorSoapClient();

            string FilenameString = objUpload_IIS + info.Name;
            // The whole file is loaded into memory and grows by about a third when encoded. A 3 MB
            // photo becomes roughly 4 MB of text.
            string Content = Convert.ToBase64String(System.IO.File.ReadAllBytes(caminho_foto + info.Name));

            // The target name is FENVETOR_VTEX_PASTA_IIS followed by the file name, with nothing
            // in between, so that parameter must end with a separator.
            webService.Salvar_Arquivo_Base64(FilenameString, Content);

            // Reached only when the upload succeeds. An exception above leaves this connection
            // open.
            conexao.Fechar();

        }



        /// <summary>
        /// Throws with the FTP error text when connect, directory change or upload fails, so the
        /// caller does not register the image.
        /// </summary>
        public void Upload_Documento_Telnevia_Info(System.IO.FileInfo info)
        {

            
            // The host, user, key and encrypted password all come from parameters read on this
            // connection.
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            string caminho_foto = clsParametro.Pegar(conexao, "FENVETOR_VTEX_PASTA_IMAGE", "").Valor;
            Chilkat.Ftp2 ftp;
            string remotePath = string.Empty;
            string chave = clsParametro.Pegar(conexao, "FENVETOR_VTEX_FTP_CHAVE", "").Valor;
            CALTARIX.Criptografia objCript = new CALTARIX.Criptografia(chave);
            ftp = new Chilkat.Ftp2();
            ftp.Hostname = clsParametro.Pegar(conexao, "FENVETOR_VTEX_FTP_HOST", "").Valor;
            ftp.Username = clsParametro.Pegar(conexao, "FENVETOR_VTEX_FTP_USUARIO", "").Valor;
            // The stored password is encrypted and is decrypted in ECB mode with the key held in
            // FENVETOR_VTEX_FTP_CHAVE.
            ftp.Password = objCript.Descriptografar(clsParametro.Pegar(conexao, "FENVETOR_VTEX_FTP_SENHA", "").Valor, System.Security.Cryptography.CipherMode.ECB);

           

          

            // The three FTP steps must succeed in order: connect, enter "/vtex/", then upload. The
            // first failure throws with the library's error text.
            if (ftp.Connect() != true)
            {
                string lastMessage = ftp.LastErrorText;
                throw new Exception(lastMessage);
            }

            if (ftp.ChangeRemoteDir("/vtex/") != true)
            {
                string lastMessage = ftp.LastErrorText;
                throw new Exception(lastMessage);
            }

            string remoteFilepath = caminho_foto + info.Name  ;
            string localFilepath = info.Name ;
            // Chilkat's PutFile takes the local path first. The file read from the image folder is
            // therefore stored in "/vtex/" under its bare name.
            if (ftp.PutFile(remoteFilepath, localFilepath) != true)
            {
                string lastMessage = ftp.LastErrorText;
                throw new Exception(lastMessage);
            }
            // Disconnect and Fechar run only on the success path. When an exception is thrown
            // above, neither the FTP session nor the connection is closed here.
            ftp.Disconnect();
                

            conexao.Fechar();




        }


    }

    /// <summary>
    /// Creates or updates a VTEX product from local data and can activate it. The first constructor
    /// feeds IntegraProduto and AtivaProduto, and the second feeds the _Excel methods.
    /// </summary>
    public class vtexProduto : AcessoWebService
    {

        public Objetos.clsProduto objProd;
        public VTEX.clsProduct_Excel_Vtex objProd_Excel;
        public VTEX.Produto_Ex objProduto_Ex;
        /// <summary>
        /// Chooses which store category code IntegraProduto reads: true for Codigo_Loja_Virtual_02,
        /// false for Codigo_Loja_Virtual_01.
        /// </summary>
        bool Tipo_Categoria;
        
        public vtexProduto(Objetos.clsProduto objProd,VTEX.Produto_Ex objProduto_Ex,bool Tipo_Categoria)
        {
            this.objProduto_Ex = objProduto_Ex;
            this.objProd = objProd;
            this.Tipo_Categoria = Tipo_Categoria;
        }

        public vtexProduto(VTEX.clsProduct_Excel_Vtex objProd_Excel,  bool Tipo_Categoria)
        {
            this.objProd_Excel = objProd_Excel;
            this.Tipo_Categoria = Tipo_Categoria;
        }

        /// <summary>
        /// Needs objProd and objProduto_Ex to be set. Returns true after ProductInsertUpdate and
        /// rethrows any error.
        /// </summary>
        public bool IntegraProduto()
        {
            bool flag = false;

            try
            {

                 Vtex_Service.ProductDTO objProdT = vtexService.ProductGet(objProd.Codigo_Resumido);



                
                // When VTEX has no product with this id, a new DTO is created with the same id, so
                // the insert keeps the local code as the VTEX product id.
                if (objProdT == null)
                {
                    objProdT = new Vtex_Service.ProductDTO();
                    objProdT.Id = objProd.Codigo_Resumido;
                   

                }
                int Codigo_Categoria = 0;
                if (objProd.Tipo_Produto != null)
                {
                    String VtexCategoria;
                    if (Tipo_Categoria)
                    {
                        VtexCategoria = objProd.Tipo_Produto.Codigo_Loja_Virtual_02;
                    }
                    else
                    {
                        VtexCategoria = objProd.Tipo_Produto.Codigo_Loja_Virtual_01;
                    }
                            
                        
                        
                     
                        // A category code that is blank or not numeric leaves CategoryId
                        // unchanged: the existing value for a found product, or the default for a
                        // new one.
                        if (Int32.TryParse(VtexCategoria, out Codigo_Categoria))
                        {
                            objProdT.CategoryId = Codigo_Categoria;
                        }
                }



                // The name joins two fields with a space. When the second field is empty, the name
                // ends with a trailing space that Trim removes only in LinkId.
                string nome = objProduto_Ex.Tipr_desc + " " + objProduto_Ex.Prext_varchar_01;
                
                // A missing product line or store code makes the string null, and Convert.ToInt32
                // of null gives 0. A non-numeric code throws FormatException.
                objProdT.BrandId = Convert.ToInt32(objProd.Linha_Produto?.loja_virtual_codigo?.ToString());
                objProdT.Name = nome;
                objProdT.Description = "";
                // Only single spaces become dashes before the code is appended, and the result is
                // lower-cased. "Mesa Lateral" with code 123 gives "mesa-lateral-123", and a double
                // space gives a double dash.
                objProdT.LinkId = nome.Trim().Replace(' ', '-') + "-" + objProd.Codigo_Resumido.ToString();
                objProdT.LinkId = objProdT.LinkId.ToLower();
                objProdT.RefId = objProd.Codigo_Resumido.ToString();
                objProdT.SupplierId = 2;
                objProdT.TaxCode = objProd.NCM;
                objProdT.DescriptionShort = nome;
                objProdT.KeyWords = "";
                objProdT.MetaTagDescription = nome;
                objProdT.ReleaseDate = objProduto_Ex.Data_Compra;
                objProdT.ShowWithoutStock = true;
                objProdT.Title = objProdT.Name;
                objProdT.IsVisible = true;

                // IsActive mirrors Loja_Virtual_Enviar on every call, so a product that is no
                // longer flagged is deactivated by the update.
                if (objProd.Loja_Virtual_Enviar)
                {
                    objProdT.IsActive = true;
                }
                else
                {
                    objProdT.IsActive = false;
                }

                vtexService.ProductInsertUpdate(objProdT);

                flag = true;

            }
            catch(Exception ex)
            {
                flag = false;
                throw ex;
            }

            return flag;

        }

        /// <summary>
        /// Same flow as IntegraProduto but from the spreadsheet object. The description also
        /// carries the name, TaxCode is empty, and the category comes from a single field.
        /// </summary>
        public bool IntegraProduto_Excel()
        {
            bool flag = false;

            try
            {

                Vtex_Service.ProductDTO objProdT = vtexService.ProductGet(objProd_Excel.Codigo_Resumido);

                if (objProdT == null)
                {
                    objProdT = new Vtex_Service.ProductDTO();
                    objProdT.Id = objProd_Excel.Codigo_Resumido;


                }

                int Codigo_Categoria = 0;
         
                String VtexCategoria = objProd_Excel.Codigo_Loja_Virtual_Categoria_Vtex;




                if (Int32.TryParse(VtexCategoria, out Codigo_Categoria))
                {
                    objProdT.CategoryId = Codigo_Categoria;
                }
          

                string nome = objProd_Excel.Descricao;

                // Convert.ToInt32 throws on a value that is not numeric.
                objProdT.BrandId = Convert.ToInt32(objProd_Excel.Linha_Produto_ID);
                objProdT.Name = nome;
                objProdT.Description = nome;
                objProdT.LinkId = nome.Trim().Replace(' ', '-') + "-" + objProd_Excel.Codigo_Resumido.ToString();
                objProdT.LinkId = objProdT.LinkId.ToLower();
                objProdT.RefId = objProd_Excel.Codigo_Resumido.ToString();
                objProdT.SupplierId = 2;
                objProdT.TaxCode = "";
                objProdT.DescriptionShort = nome;
                objProdT.KeyWords = "";
                objProdT.MetaTagDescription = nome;
                // ReleaseDate is set to the current time on every call, so updating an existing
                // product also replaces its release date.
                objProdT.ReleaseDate = DateTime.Now;
                objProdT.ShowWithoutStock = true;
                objProdT.Title = objProdT.Name;
                objProdT.IsVisible = true;

             
                if (objProd_Excel.Loja_Virtual_Enviar)
                {
                    objProdT.IsActive = true;
                }
                else
                {
                    objProdT.IsActive = false;
                }

                vtexService.ProductInsertUpdate(objProdT);

                flag = true;

            }
            catch (Exception ex)
            {
                flag = false;
                throw ex;
            }

            return flag;

        }

        /// <summary>
        /// Activates an existing product only when it is flagged for the store. It returns false
        /// without calling VTEX when the product is missing or not flagged, and it never
        /// deactivates.
        /// </summary>
        public bool AtivaProduto()
        {
            bool flag = false;

            try
            {

                 Vtex_Service.ProductDTO objProdT = vtexService.ProductGet(objProd.Codigo_Resumido);


                if (objProdT != null)
                {

                    if (objProd.Loja_Virtual_Enviar)
                    {
                        vtexService.ProductActive(objProd.Codigo_Resumido);
                        flag = true;
                    }
                }

            }
            catch (Exception ex)
            {
                flag = false;
                throw ex;
            }

            return flag;

        }

        /// <summary>
        /// Spreadsheet counterpart of AtivaProduto, with the same conditions, read from
        /// objProd_Excel.
        /// </summary>
        public bool AtivaProduto_Excel()
        {
            bool flag = false;

            try
            {

                Vtex_Service.ProductDTO objProdT = vtexService.ProductGet(objProd_Excel.Codigo_Resumido);


                if (objProdT != null)
                {

                    if (objProd_Excel.Loja_Virtual_Enviar)
                    {
                        vtexService.ProductActive(objProd_Excel.Codigo_Resumido);
                        flag = true;
                    }
                }

            }
            catch (Exception ex)
            {
                flag = false;
                throw ex;
            }

            return flag;

        }
    }
}
