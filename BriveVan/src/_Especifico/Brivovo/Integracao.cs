/*
 * Sends products from the local database to a WooCommerce store through its REST API and records
 * each outcome back in the database. Integracao_Product.Monta_Produto fills a WooCommerce Product
 * from three sources: the product record, the available stock in one fixed warehouse, and the
 * picture files. Baixar_Arquivo_Repositorio downloads those pictures from a file repository into
 * the temp folder, and Upload_Documento_Telnevia_Info copies each one to an FTP host.
 * Integracao.Product_Add then creates the store product, while Product_Update first finds its
 * store id by SKU. In both, Atualiza_Situacao stores either success or the exception message
 * through a stored procedure.
 */
using CALTARIX;
using CALTARIX.Bancario.CNAB;
using CALTARIX.IO;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;


using RestSharp;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;

namespace BriveVan._Especifico.Brivovo
{
    #region "Integração Woo"

    /// <summary>
    /// Entry point for sending one product, identified by its local key, to the store. Each public
    /// call builds its own API client from the three fields below and keeps no other state between
    /// calls.
    /// </summary>
    public class Integracao
    {
        

        /// <summary>
        /// Base address of the store; each client appends /wp-json/wc/v3 to reach the version 3
        /// REST endpoints. The key and secret below are the REST credentials passed to every
        /// RestAPI created here.
        /// </summary>
        string  consumer_Host = "https://loja.example";
        string  consumer_Key = "YOUR_CONSUMER_KEY";
        string  consumer_Secret = "YOUR_CONSUMER_SECRET";

        public Integracao()
        {
        }

        /// <summary>
        /// async void: the caller regains control at the first await and cannot await or catch
        /// anything here. The result is visible only through Atualiza_Situacao. Monta_Produto, the
        /// lookup and the update all run inside the try.
        /// </summary>
        public async void Product_Update(string myProd_pkey)
        {
            var restAPI = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            var wc = new WCObject(restAPI);

            var p = new Product();

            Integracao_Product objWoo_Produtc = new Integracao_Product();

            try
            {
                objWoo_Produtc.Monta_Produto(p, myProd_pkey);

                // The store id is looked up by the SKU that Monta_Produto just set from
                // Codigo_Resumido. When no store product matches, Get_Product_ID returns an empty
                // string and Convert.ToUInt64 on the next line throws FormatException. The catch
                // then records that message as the failure.
                string myProdWoo_id = await Get_Product_ID(p.sku);

                //obtido o id, atualiza usando o id do Product Woo do prod_pkey 
                await wc.Product.Update(Convert.ToUInt64(myProdWoo_id), p);

                // An empty message with the success flag makes Atualiza_Situacao stamp the server
                // send date.
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "", true);
            }
            catch (Exception EX)
            {
                // Failures from building the product, fetching or uploading pictures, or the REST
                // calls all land here. The exception text is stored and the send date is cleared.
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, EX.Message.ToString(), false);
            }


        }

        /// <summary>
        /// Creates a new store product from the local record without first looking up its SKU, and
        /// records the outcome the same way Product_Update does. Like Product_Update it is async
        /// void, so callers cannot await its end.
        /// </summary>
        public async void Product_Add(string myProd_pkey)
        {
            var restAPI = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            var wc = new WCObject(restAPI);

            var p = new Product();

            Integracao_Product objWoo_Produtc = new Integracao_Product();

            try
            {
                objWoo_Produtc.Monta_Produto(p, myProd_pkey);
                await wc.Product.Add(p);
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "", true);
            }
            catch (Exception EX)
            {
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, EX.Message.ToString(), false);
            }

        }

        /// <summary>
        /// Returns the store id of the first product whose SKU equals the argument exactly, or an
        /// empty string when none does. The sku query filter narrows the list on the server side.
        /// The loop then rechecks for exact equality and skips entries with no SKU.
        /// </summary>
        private async Task<string> Get_Product_ID(string sku)
        {
            string myResult = "";

            var restAPI = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            var wc = new WCObject(restAPI);

            var lista_Produtos = await wc.Product.GetAll(new Dictionary<string, string> { { "sku", sku } });

            foreach (Product item in lista_Produtos)
            {
                if (item.sku != null && item.sku.ToString() == sku)
                {
                    myResult = item.id.ToString();
                    break;
                }
            }

            return myResult;
        }
    }
    #endregion

    #region "Classe Integracao_Product"

    /// <summary>
    /// Maps one local product to a WooCommerce Product, fetches and uploads its pictures, and
    /// writes the send status back. Each method opens its own database connection.
    /// </summary>
    public class Integracao_Product
    {
        private Product myProduct;

        public Integracao_Product()
        {
        }

        /// <summary>
        /// Fills the passed Product in place; prod_pkey selects the local record loaded through
        /// clsProduto.Carregar.
        /// </summary>
        public void Monta_Produto(Product myProduct, string prod_pkey)
        {

            CALTARIX.ConexaoSqlClient myBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsProduto objProduto = (new clsProduto(Util.Sessao.Sessao_Atual, myBanco)); objProduto.Pkey = prod_pkey; objProduto.Carregar();

            myProduct.description = objProduto.Descricao;
            myProduct.short_description = objProduto.Apelido;
            myProduct.type = "simple";
            myProduct.featured = true;

            // Regular and sale price both come from Preco_01, so the store shows the same value
            // for each.
            myProduct.regular_price = Convert.ToDecimal(objProduto.Preco_01);
            myProduct.sale_price = Convert.ToDecimal(objProduto.Preco_01);

            myProduct.status = "publish";

            BriveVan.Objetos.clsAlmoxarifado myAlmox  = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, myBanco);
            // Stock is read from this one fixed warehouse record only.
            myAlmox.Pkey = "11111111-1111-1111-1111-111111111111"; myAlmox.Carregar();

            decimal myEstoque = myAlmox.Pegar_Saldo_Disponivel(objProduto);

            // Positive stock turns on stock management with that quantity. Convert.ToInt32 rounds
            // a fractional balance to the nearest whole number, with ties going to even: 3.5 gives
            // 4 and 2.5 gives 2. Zero or negative balances publish as out of stock with management
            // off.
            if (myEstoque > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(myEstoque);
                myProduct.manage_stock = true;
                myProduct.stock_status = "instock";
            }
            else
            {
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false;
                myProduct.stock_status = "outofstock";
            }

            // The SKU is the short product code; Product_Update depends on it to find the store
            // product again.
            myProduct.sku = objProduto.Codigo_Resumido.ToString();

            ProductImage myImg = new ProductImage();

            List<ProductImage> myImgCollection = new List<ProductImage>();

            // Returns the picture names joined with ';', for example "a.jpg;b.png;". Splitting
            // that string leaves a trailing empty item, which the check below skips. The downloads
            // and FTP uploads run inside this call, and their exceptions pass up to Product_Add or
            // Product_Update.
            string mySplit = (Baixar_Arquivo_Repositorio(objProduto.Pkey));
            string myFotos = string.Empty;

            foreach (string item in mySplit.Split(char.Parse(";")))
            {
                if (item.ToString().Trim() != string.Empty)
                {
                     // Each picture URL is the EQUIPA_WOO_DOWNLOAD_IMAGE parameter value followed
                     // by the trimmed file name. The parameter is read again for every picture.
                     myFotos = (BriveVan.Objetos.clsParametro.Pegar(myBanco, "EQUIPA_WOO_DOWNLOAD_IMAGE", "").Valor + item.Trim());

                    myImg = new ProductImage();
                    myImg.src = myFotos;
                    myImg.name = objProduto.Descricao;
                    myImg.alt = objProduto.Apelido;
                    myImgCollection.Add(myImg);
                    // The same list is assigned on every pass; when there are no picture names,
                    // images is not set by this method.
                    myProduct.images = myImgCollection;
                }
                   
            }

            myBanco.Fechar();

        }

        /// <summary>
        /// Downloads each attachment listed for the product in Product_Woo_Anexos into the temp
        /// folder, uploads it to FTP, and returns the names joined with ';'. It stops at the first
        /// download error or missing local file. Any names after that point are neither uploaded
        /// nor returned.
        /// </summary>
        public string Baixar_Arquivo_Repositorio(string sProd_Pkey)
        {

            CALTARIX.ConexaoSqlClient myBanco = null;
            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                myBanco = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

                StringBuilder sb = new StringBuilder();

                DataSet dt = new DataSet();
                // The key is placed into the SQL text with single quotes doubled and null turned
                // into an empty string. Arquivo joins name and extension, and serves as both the
                // download file name and the local file name.
                sb.Append(string.Format("SELECT distinct pwoan_prod_fkey,pwoan_caminho, pwoan_arquivo, pwoan_extensao,(pwoan_arquivo + pwoan_extensao) as Arquivo FROM Product_Woo_Anexos where pwoan_prod_fkey='{0}'", (sProd_Pkey ?? string.Empty).Replace("'", "''")));
                DataSet myResult = myBanco.Carregar_DataSet(sb.ToString());

                string myRetorno = String.Empty;
                string myPath = System.IO.Path.GetTempPath();

                string myReposPkey = BriveVan.Objetos.clsParametro.Pegar(myBanco, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;
                // Repository connection chosen by the ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE
                // parameter; it is closed in finally.
                myConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myBanco, myReposPkey);

                BriveVan.Objetos.Repositorio.clsDiretorio myDiretorio1 = (new BriveVan.Objetos.Repositorio.clsDiretorio(Util.Sessao.Sessao_Atual, myConexao));

                foreach (DataRow linha in myResult.Tables[0].Rows)
                {
                    // A non-null return is the download error text. The loop ends and the names
                    // gathered so far are returned.
                    string erroUpload = CALTARIX.IO.Repositorio.Download_Arquivo(linha["pwoan_caminho"].ToString(), linha["Arquivo"].ToString(), myPath);

                    if (erroUpload != null)
                    {
                        break;
                    }


                    // GetTempPath ends with a directory separator, so plain concatenation gives
                    // the full local path.
                    FileInfo TheFile = new FileInfo(myPath + linha["Arquivo"].ToString());

                    if (!TheFile.Exists)
                    {
                        break;
                    }

                    myRetorno = myRetorno + TheFile.Name + ";";
                    // Each file is uploaded before the next download. An FTP failure throws out of
                    // this method after finally has closed the connections.
                    Upload_Documento_Telnevia_Info(TheFile);
                }



                return myRetorno;
            }

            finally
            {
                // The main connection is closed only if it is still open.
                if (!(myBanco == null))
                {
                    if (myBanco.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco.Fechar();
                    }
                } 
                if (myConexao != null) myConexao.Fechar();
            }
        }

        /// <summary>
        /// Variant that lists files from a repository directory instead of the table. The logical
        /// path is the repository key plus ANEXOS\PRODUTO\, the product key and a trailing
        /// backslash. Loop, stop rules and return format match Baixar_Arquivo_Repositorio, but
        /// finally closes only the main connection.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Nao_Usar1(string sProd_Pkey)
        {
            _ = string.Empty;

            CALTARIX.ConexaoSqlClient myBanco = null;

            try
            {
                myBanco = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

                

                string myRetorno = String.Empty;
                string myPath = System.IO.Path.GetTempPath();

                string myReposPkey = BriveVan.Objetos.clsParametro.Pegar(myBanco, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;
                CALTARIX.ConexaoSqlClient myConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myBanco, myReposPkey);

                BriveVan.Objetos.Repositorio.clsDiretorio myDiretorio1 = (new BriveVan.Objetos.Repositorio.clsDiretorio(Util.Sessao.Sessao_Atual, myConexao));

                DataSet myDS = new DataSet();
                if (myDiretorio1.Carregar_Por_Caminho_Logico(myReposPkey + "ANEXOS\\PRODUTO\\" + sProd_Pkey + "\\"))
                {
                    myDS = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(myConexao, myDiretorio1, true);
                }

                foreach (DataRow linha in myDS.Tables[0].Rows)
                {
                    //Pegar o nome do anexo da linha atual;
                    string myNomeAnexo = linha["colNome"].ToString();

                    // Downloads use the #1: prefix with the product key folder, not the logical
                    // path used for the listing.
                    string erroUpload = CALTARIX.IO.Repositorio.Download_Arquivo("#1:\\" + sProd_Pkey + "\\", myNomeAnexo, myPath);

                    if (erroUpload != null)
                    {
                        break;
                    }

                    myNomeAnexo = myPath + myNomeAnexo;

                    FileInfo TheFile = new FileInfo(myNomeAnexo);

                    if (!TheFile.Exists)
                    {
                        break;
                    }

                    myRetorno = myRetorno + TheFile.Name + ";";
                    Upload_Documento_Telnevia_Info(TheFile);
                }
                return myRetorno;
            }

            finally
            {
                if (!(myBanco == null))
                {
                    if (myBanco.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco.Fechar();
                    }
                } 
            }
        }

        /// <summary>
        /// Same as the previous variant, except the repository key is fixed in the code and the
        /// directory is the product code itself.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Não_Usar2(string sCodigo_Produto)
        {
            _ = string.Empty;

            CALTARIX.ConexaoSqlClient myBanco = null;

            try
            {
                myBanco = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

                string myRetorno = String.Empty;
                string myPath = System.IO.Path.GetTempPath();

                string myReposPkey = "25E2ED0E-D732-44E9-BB62-1AFD99D2D5A4";
                CALTARIX.ConexaoSqlClient myConexao = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myBanco, myReposPkey);

                BriveVan.Objetos.Repositorio.clsDiretorio myDiretorio1 = (new BriveVan.Objetos.Repositorio.clsDiretorio(Util.Sessao.Sessao_Atual, myConexao));

                DataSet myDS = new DataSet();
                if (myDiretorio1.Carregar_Por_Caminho_Logico(sCodigo_Produto + "\\"))
                {
                    myDS = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(myConexao, myDiretorio1, true);
                }

                foreach (DataRow linha in myDS.Tables[0].Rows)
                {
                    //Pegar o nome do anexo da linha atual;
                    string myNomeAnexo = linha["colNome"].ToString();

                    string erroUpload = CALTARIX.IO.Repositorio.Download_Arquivo("#1:\\" + sCodigo_Produto + "\\", myNomeAnexo, myPath);

                    if (erroUpload != null)
                    {
                        break;
                    }

                    myNomeAnexo = myPath + myNomeAnexo;

                    FileInfo TheFile = new FileInfo(myNomeAnexo);

                    if (!TheFile.Exists)
                    {
                        break;
                    }

                    myRetorno = myRetorno + TheFile.Name + ";";
                    Upload_Documento_Telnevia_Info(TheFile);
                }

                return myRetorno;
            }

            finally
            {
                if (!(myBanco == null))
                {
                    if (myBanco.Estado_Conexao == ConnectionState.Open)
                    {
                        myBanco.Fechar();
                    }
                } 
            }
        }

        /// <summary>
        /// Uploads one local file into /woo/ on the FTP host set by the EQUIPA_WOO_FTP_*
        /// parameters, keeping its name. A failure throws with the FTP error text, so the caller
        /// sends no picture list for it.
        /// </summary>
        public void Upload_Documento_Telnevia_Info(FileInfo info)
        {
            // A separate connection reads the FTP parameters. It is closed before each throw below
            // and again after a successful upload.
            CALTARIX.ConexaoSqlClient myBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);
            string FullFile;


            string WorkingDir = info.DirectoryName;
            string Filename = info.Name;

            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();

            string myHostLinux = "";

            CALTARIX.Criptografia myCriptografia1 = new CALTARIX.Criptografia(BriveVan.Objetos.clsParametro.Pegar(myBanco, "EQUIPA_WOO_FTP_CHAVE", "").Valor);

            ftp.Hostname = BriveVan.Objetos.clsParametro.Pegar(myBanco, "EQUIPA_WOO_FTP_HOST", "").Valor;
            ftp.Username = BriveVan.Objetos.clsParametro.Pegar(myBanco, "EQUIPA_WOO_FTP_USUARIO", "").Valor;
            // The stored password is decrypted in ECB mode, using the EQUIPA_WOO_FTP_CHAVE
            // parameter as the key.
            ftp.Password = myCriptografia1.Descriptografar(BriveVan.Objetos.clsParametro.Pegar(myBanco, "EQUIPA_WOO_FTP_SENHA", "").Valor, System.Security.Cryptography.CipherMode.ECB);

            //Tentar se conectar;
            bool bConnected = ftp.Connect();
            if (!bConnected)
            {
                myBanco.Fechar();
                throw new Exception(ftp.LastErrorText);
            }

            bool success = ftp.ChangeRemoteDir("/woo/");
            if (!success)
            {
                myBanco.Fechar();
                throw new Exception(ftp.LastErrorText);
            }

            FullFile = info.FullName;
            Filename = info.Name;

            // The remote name equals the local name, which is also the name Monta_Produto appends
            // to the picture URL prefix.
            bool bUploaded = ftp.PutFile(FullFile, Filename);
            if (!bUploaded)
            {
                myBanco.Fechar();
                throw new Exception(ftp.LastErrorText);
            }

            ftp.Disconnect();

            myBanco.Fechar();

        }



        /// <summary>
        /// Records the outcome of one send through sp_clsIntegracao_Woo_Product_Atualizar_Situacao.
        /// The message fills the situation column; the send date is the server time on success or
        /// NULL on failure. Callers here pass an empty message on success and the exception text on
        /// failure.
        /// </summary>
        public void Atualiza_Situacao(string prod_pkey, string sMensagem,Boolean sSucesso)
        {
            CALTARIX.ConexaoSqlClient myBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure mySp = new Stored_Procedure("sp_clsIntegracao_Woo_Product_Atualizar_Situacao");
            mySp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, prod_pkey, false);

            mySp.Adicionar_Parametro("@prod_loja_virtual_situacao", System.Data.SqlDbType.VarChar, sMensagem, false);

            if (sSucesso)
            {
                // The send date comes from the database server, not the local clock.
                mySp.Adicionar_Parametro("@prod_loja_virtual_data_envio", System.Data.SqlDbType.DateTime, myBanco.Pegar_Data_Servidor(), false);
            }
            else
            {
                mySp.Adicionar_Parametro("@prod_loja_virtual_data_envio", System.Data.SqlDbType.DateTime, DBNull.Value, false);
            }

            myBanco.Executar_Stored_Procedure(mySp);

            myBanco.Fechar();
        }

    }
    #endregion
}
