/*
 * Fills a WooCommerce v3 Product from a local product record and records the result of sending it.
 * Monta_Produto loads the record and sets texts, price, stock from a single fixed warehouse, SKU
 * and picture URLs. The picture file names come from Baixar_Arquivo_Repositorio. It reads
 * attachment rows for the product, downloads each file to the temp folder and pushes it by FTP
 * through Upload_Documento_Telnevia_Info. The picture URLs therefore name files that were uploaded
 * during the same call. Two further variants take the file list from a repository directory
 * instead of the table. Atualiza_Situacao stores the send status through a stored procedure. Each
 * method opens its own database connection rather than sharing one.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using WooCommerceNET;

namespace BriveVan._Especifico.Brivovo
{
    public class Integracao_Product
    {
        #region -- Atributos --
        private WooCommerceNET.WooCommerce.v3.Product myProduct;
        #endregion

        #region -- Propriedades --
        #endregion

        #region -- Construtores --
        public Integracao_Product()
        {
            
        }

        /// <summary>
        /// Writes into the Product the caller passes in, which is the parameter here, not the field
        /// of the same name. Any exception from loading, stock lookup, download or FTP upload
        /// propagates to the caller.
        /// </summary>
        public void Monta_Produto(WooCommerceNET.WooCommerce.v3.Product myProduct, string prod_pkey)
        {
            var cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            var myProd = new clsProduto(Util.Sessao.Sessao_Atual, cn);
            myProd.Pkey = prod_pkey;
            // Pkey must be set before Carregar, which loads the record whose fields are read
            // below.
            myProd.Carregar();

            // informações básicas
            myProduct.description = myProd.Descricao;
            myProduct.short_description = myProd.Apelido;
            myProduct.type = "simple";

            // destaque
            myProduct.featured = true;

            // preço
            myProduct.regular_price = Convert.ToDecimal(myProd.Preco_01);
            // Regular and sale price both take Preco_01.
            myProduct.sale_price = Convert.ToDecimal(myProd.Preco_01);


            // publicar
            myProduct.status = "publish";

        
            // gerenciar estoque
            var myAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, cn);
            // Stock is read from this one warehouse only, whatever other warehouses hold.
            myAlmoxarifado.Pkey = "11111111-1111-1111-1111-111111111111";
            myAlmoxarifado.Carregar();
            var mySaldo = myAlmoxarifado.Pegar_Saldo_Disponivel(myProd);
            // A positive balance such as 5 gives stock_quantity 5 with stock managed and in stock.
            // Zero or a negative balance sets quantity 0, turns stock management off and marks the
            // item out of stock.
            if (mySaldo > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(mySaldo);
                myProduct.manage_stock = true;
                myProduct.stock_status = "instock";
            }
            else
            {
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false;
                myProduct.stock_status = "outofstock";
            }

            // sku
            myProduct.sku = myProd.Codigo_Resumido.ToString();

            // imagem
            var mainImage = new WooCommerceNET.WooCommerce.v3.ProductImage();
            var varImages = new List<WooCommerceNET.WooCommerce.v3.ProductImage>();

            // Returns the names of the files pushed to the FTP server, each followed by a
            // semicolon.
            var arq = this.Baixar_Arquivo_Repositorio(myProd.Pkey);

            string URL = string.Empty;
            // For "foto.jpg;capa.png;" the split gives "foto.jpg", "capa.png" and a trailing empty
            // item, which the check below skips.
            var vetorStr = arq.Split(';');

            foreach (var item in vetorStr)
            {
                if(item.ToString().Trim()!= string.Empty)
                {
                    // The download prefix is read from the parameter table on each pass. With
                    // prefix P and item "foto.jpg", the picture URL is P + "foto.jpg".
                    URL = clsParametro.Pegar(cn, "EQUIPA_WOO_DOWNLOAD_IMAGE", "").Valor + item.Trim();
                    mainImage = new WooCommerceNET.WooCommerce.v3.ProductImage();
                    mainImage.src = URL;

                    // Every picture gets the same name and alt text, taken from the product.
                    mainImage.name = myProd.Descricao;
                    mainImage.alt = myProd.Apelido;



                    varImages.Add(mainImage);

                    // The list is assigned only when at least one non-empty name exists. Otherwise
                    // images keeps whatever the caller's Product already held.
                    myProduct.images = varImages;
                }
            }

            cn.Fechar();
        }

        #endregion

        #region -- Controles  --
        #endregion
        #region -- Eventos de Controles --
        #endregion

        #region -- Padrões --
        #endregion
        #region -- ON --
        #endregion
        #region -- Sub --
        #endregion
        #region -- Function --
        #endregion
        #region -- Get --
        #endregion
        #region -- Vazios --
        #endregion
        #region - Alt -
        #endregion
        #region - Carregar -
        #endregion
        #region - Consultar -
        #endregion
        #region - Obter -
        #endregion
        #region -- Eventos Padrões --
        #region -- Load --
        #endregion
        #region -- KeyDown --
        #endregion
        #endregion

        #region -- Manipular dados --

        /// <summary>
        /// Downloads the product's attachments listed in Product_Woo_Anexos and uploads each one by
        /// FTP. It returns the uploaded file names joined with semicolons. It stops at the first
        /// file that fails to download or is not found on disk, and returns the names gathered so
        /// far.
        /// </summary>
        public string Baixar_Arquivo_Repositorio(string sProd_Pkey)
        {
            var cn = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            var sCommand = new StringBuilder();
            DataSet dsEnviados = new DataSet();

            // Apostrophes in the key are doubled inside the SQL literal, and a null key becomes an
            // empty string. Arquivo joins name and extension, so "foto" and ".jpg" give
            // "foto.jpg".
            sCommand.Append(string.Format("SELECT distinct pwoan_prod_fkey,pwoan_caminho, pwoan_arquivo, pwoan_extensao,(pwoan_arquivo + pwoan_extensao) as Arquivo FROM Product_Woo_Anexos where pwoan_prod_fkey='{0}'", (sProd_Pkey ?? string.Empty).Replace("'", "''")));

            dsEnviados = cn.Carregar_DataSet(sCommand.ToString());

            var sImagem = string.Empty;


            // GetTempPath ends with a directory separator, so appending a file name to it gives a
            // full path.
            string colNomeTemp = Path.GetTempPath();
            // The parameter value is the id of the file repository connection used for downloads.
            string pkey = BriveVan.Objetos.clsParametro.Pegar(cn, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;

            var cnReposDestino = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(cn, pkey);

            clsDiretorio Obj_Diretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, cnReposDestino);

            string sArquivos_Nomes = "";

            // The finally closes both connections even when an upload throws.
            try
            {
            foreach (DataRow item in dsEnviados.Tables[0].Rows)
            {

                // Download_Arquivo reports failure by returning an Exception instead of throwing;
                // null means the file was written to the temp folder.
                Exception ex = CALTARIX.IO.Repositorio.Download_Arquivo(item["pwoan_caminho"].ToString(), item["Arquivo"].ToString(),colNomeTemp);
                if (ex == null)
                {

                    FileInfo info = new FileInfo(colNomeTemp + item["Arquivo"].ToString());
                    if (info.Exists)
                    {

                        // remontar para pegar os arquivos em arquivo temporario

                        sArquivos_Nomes = sArquivos_Nomes + info.Name + ";";

                        // A failed upload throws, so no picture list is returned for it.
                        Upload_Documento_Telnevia_Info(info);

                    }
                    else
                    {
                        // Remaining rows are not processed; files handled before this one have
                        // already been uploaded and stay in the result.
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            }
            finally
            {
                cn.Fechar();
                if (cnReposDestino != null) cnReposDestino.Fechar();
            }

            // Two rows "foto.jpg" and "capa.png" that both succeed give "foto.jpg;capa.png;".
            return sArquivos_Nomes;
        }

        /// <summary>
        /// Same download and upload loop, but the file list comes from the repository directory at
        /// the parameter value + ANEXOS\PRODUTO\ + product key, and each file is downloaded from a
        /// path built from the product key.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Nao_Usar1(string sProd_Pkey)
                {
    string sNome_Arquivo = string.Empty;

            var cn = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            string colNomeTemp = Path.GetTempPath();

            string pkey = BriveVan.Objetos.clsParametro.Pegar(cn, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;

    var cnReposDestino = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(cn, pkey);

            clsDiretorio Obj_Diretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, cnReposDestino);

            DataSet dsEnviados = new DataSet();
            if (Obj_Diretorio.Carregar_Por_Caminho_Logico(pkey + @"ANEXOS\PRODUTO\" + sProd_Pkey + @"\"))
            {
                dsEnviados = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(cnReposDestino, Obj_Diretorio, true);
            }

            string sArquivos_Nomes = "";

            foreach (DataRow item in dsEnviados.Tables[0].Rows)
            {

                sNome_Arquivo = item["colNome"].ToString();

                // download no temporario
                Exception ex = CALTARIX.IO.Repositorio.Download_Arquivo("#1:\\" + sProd_Pkey + @"\", sNome_Arquivo, colNomeTemp);
                if (ex == null)
                {

                    // The temp folder path is joined with the file name to check the downloaded
                    // file on disk.
                    sNome_Arquivo = colNomeTemp + sNome_Arquivo;

                    FileInfo info = new FileInfo(sNome_Arquivo);
                    if (info.Exists)
                    {

                        // remontar para pegar os arquivos em arquivo temporario
                        
                        sArquivos_Nomes = sArquivos_Nomes + info.Name + ";";

                        Upload_Documento_Telnevia_Info(info);

                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            return sArquivos_Nomes;
        }

        /// <summary>
        /// Same loop as the variant above, but keyed by product code. The directory and download
        /// path are built from the code under a fixed repository id.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Não_Usar2(string sCodigo_Produto)
        {
            string sNome_Arquivo = string.Empty;

            var cn = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

            string colNomeTemp = Path.GetTempPath();

            var cnReposDestino = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(cn, "25E2ED0E-D732-44E9-BB62-1AFD99D2D5A4");

            clsDiretorio Obj_Diretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, cnReposDestino);

            DataSet dsEnviados = new DataSet();
            if (Obj_Diretorio.Carregar_Por_Caminho_Logico(sCodigo_Produto + @"\"))
            {
                dsEnviados = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(cnReposDestino, Obj_Diretorio, true);
            }

            string sArquivos_Nomes = "";

            int iNomeParAusilio = 1;

            foreach (DataRow item in dsEnviados.Tables[0].Rows)
            {

                sNome_Arquivo = item["colNome"].ToString();

                // download no temporario
                Exception ex = CALTARIX.IO.Repositorio.Download_Arquivo("#1:\\" + sCodigo_Produto + @"\", sNome_Arquivo, colNomeTemp);
                if (ex == null)
                {

                    sNome_Arquivo = colNomeTemp + sNome_Arquivo;
                    
                    FileInfo info = new FileInfo(sNome_Arquivo);
                    if (info.Exists)
                    {

                        // remontar para pegar os arquivos em arquivo temporario
                        
                        sArquivos_Nomes = sArquivos_Nomes + info.Name + ";";
                        
                        Upload_Documento_Telnevia_Info(info);

                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            return sArquivos_Nomes;
        }



        /// <summary>
        /// Uploads one local file to the /woo/ folder of the FTP server, keeping the file's own
        /// name. Host, user and encrypted password are read from the parameter table. Any failed
        /// step, whether connecting, changing folder or uploading, closes the database connection
        /// and throws with the FTP component's LastErrorText.
        /// </summary>
        public void Upload_Documento_Telnevia_Info(FileInfo info)
        {
            var cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            string myLocalDir = info.DirectoryName;

            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();

            string sMensagem = String.Empty;

            // The parameter value is the key used to decrypt the stored FTP password below.
            CALTARIX.Criptografia objCriptografar = new CALTARIX.Criptografia(BriveVan.Objetos.clsParametro.Pegar(cn, "EQUIPA_WOO_FTP_CHAVE", "").Valor);

            ftp.Hostname = BriveVan.Objetos.clsParametro.Pegar(cn, "EQUIPA_WOO_FTP_HOST", "").Valor;

            ftp.Username = BriveVan.Objetos.clsParametro.Pegar(cn, "EQUIPA_WOO_FTP_USUARIO", "").Valor;

            // The stored password is decrypted with the key above in ECB cipher mode before being
            // handed to the FTP client.
            ftp.Password = objCriptografar.Descriptografar(BriveVan.Objetos.clsParametro.Pegar(cn, "EQUIPA_WOO_FTP_SENHA", "").Valor, System.Security.Cryptography.CipherMode.ECB);

            //  Connect and login to the FTP server.
            bool success = ftp.Connect();
            if (success != true)
            {
                sMensagem = ftp.LastErrorText;
            }
            else
            {
                // change diretorio
                success = ftp.ChangeRemoteDir("/woo/");
                if (success != true)
                {
                    sMensagem = ftp.LastErrorText;
                }
                else
                {

                    //  Upload a file.

                    string localFilename = info.FullName;

                    string remoteFilename = info.Name;
                    success = ftp.PutFile(localFilename, remoteFilename);
                    if (success != true)
                    {
                        sMensagem = ftp.LastErrorText;
                    }
                    else
                    {

                        ftp.Disconnect();

                        sMensagem = "File Uploaded!";

                        // The connection is closed here on the success path.
                        cn.Fechar();
                    }
                }
            }

            // success holds the result of the last step attempted, so a failure at any of the
            // three steps ends here.
            if (success != true)
            {
                cn.Fechar();
                throw new Exception(sMensagem);
            }
        }

        /// <summary>
        /// Writes the send result for a product through a stored procedure. A success passes an
        /// empty message and the database server's current time as the send date. A failure passes
        /// the exception text and a null send date.
        /// </summary>
        public void Atualiza_Situacao(string prod_pkey, string sMensagem, bool sSucesso)
        {
            var cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var sp = new CALTARIX.Stored_Procedure("sp_clsIntegracao_Woo_Product_Atualizar_Situacao");
            sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, prod_pkey, false);
            sp.Adicionar_Parametro("@prod_loja_virtual_situacao", SqlDbType.VarChar, sMensagem, false);

            if (sSucesso)
                sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, cn.Pegar_Data_Servidor(), false);
            else
                sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, DBNull.Value, false);

            cn.Executar_Stored_Procedure(sp);

            cn.Fechar();

        }

        #endregion

        #region -- Outros --
        #endregion
    }
}
