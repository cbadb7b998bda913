/*
 * Builds WooCommerce Product payloads from the local product record and records the result of each
 * sync. Each builder opens its own SQL connection, loads clsProduto by key, copies fields onto the
 * Product it is given and closes the connection. The full builder also reads the available balance
 * of one fixed warehouse and collects images. For images, Baixar_Arquivo_Repositorio downloads the
 * product's attachments to the temp folder and Upload_Documento_Telnevia_Info sends each one by
 * FTP to /woo/. The returned semicolon list of names is then turned into image URLs.
 * Atualiza_Situacao stores the status message and send date through a stored procedure.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using WooCommerceNET.WooCommerce.v3;

namespace BriveVan._Especifico.TALBELOR.GalroNix
{
    public class Integracao_Product
    {

        private WooCommerceNET.WooCommerce.v3.Product myProduct;

        public Integracao_Product()
        {
        }

        /// <summary>
        /// Enviar todos os dados do produto
        /// </summary>
        /// <param name="myProduct"></param>
        /// <param name="prod_pkey"></param>
        public void Monta_Produto(WooCommerceNET.WooCommerce.v3.Product myProduct, string prod_pkey)
        {

            // Fills every field that the full add or update sends: names and descriptions, prices,
            // weight, dimensions, stock, SKU and images.
            var conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsProduto Produto = new clsProduto(Util.Sessao.Sessao_Atual, conn);
            Produto.Pkey = prod_pkey;
            Produto.Carregar();


            myProduct.name = Produto.Apelido;
            myProduct.description = Produto.Descricao_Tecnica_PT;
            myProduct.short_description = Produto.Descricao;
            myProduct.type = "simple";
            myProduct.featured = true;

            // Regular and sale price both take Preco_02, so the two are always equal.
            myProduct.regular_price = Convert.ToDecimal(Produto.Preco_02);
            myProduct.sale_price = Convert.ToDecimal(Produto.Preco_02);
            myProduct.status = "publish";

            myProduct.weight = Convert.ToDecimal(Produto.Peso_Bruto);

            WooCommerceNET.WooCommerce.v3.ProductDimension pd = new WooCommerceNET.WooCommerce.v3.ProductDimension();
            pd.width = Produto.Cubagem_Largura;
            pd.length = Produto.Cubagem_Comprimento;
            pd.height = Produto.Cubagem_Altura;
            myProduct.dimensions = pd;

            BriveVan.Objetos.clsAlmoxarifado Almoxarifado = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, conn);
            // The balance always comes from this one warehouse key.
            Almoxarifado.Pkey = "11111111-1111-1111-1111-111111111111"; //1 ALMOXARIFADO FIXO
            Almoxarifado.Carregar();
            decimal Quantidade = Almoxarifado.Pegar_Saldo_Disponivel(Produto);
            // A zero or negative balance marks the product out of stock and turns stock management
            // off. Convert.ToInt32 rounds a fractional balance to the nearest integer, with halves
            // going to even: 2.5 becomes 2 and 3.7 becomes 4.
            if (Quantidade > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(Quantidade);
                myProduct.manage_stock = true;
                myProduct.stock_status = "instock";
            }
            else
            {
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false;
                myProduct.stock_status = "outofstock";
            }

            // Integracao.Get_ID searches the store for this SKU, so it has to match the SKU of the
            // store product.
            myProduct.sku = Produto.Codigo_Resumido.ToString();

            WooCommerceNET.WooCommerce.v3.ProductImage pi = new WooCommerceNET.WooCommerce.v3.ProductImage();
            List<WooCommerceNET.WooCommerce.v3.ProductImage> lpi = new List<WooCommerceNET.WooCommerce.v3.ProductImage>();
            // This call downloads every attachment and uploads each one by FTP before the image
            // list is built. It returns names such as "a.jpg;b.png;".
            string scaminho = Baixar_Arquivo_Repositorio(Produto.Pkey);
            string sCaminhoImg = string.Empty;

            // The trailing semicolon leaves an empty last entry, which the trim check skips. With
            // "a.jpg;b.png;", two images are added, and each src is the EQUIPA_WOO_DOWNLOAD_IMAGE
            // prefix followed by the file name. When there are no names, images is left
            // unassigned.
            foreach (string arquivo in scaminho.Split(';'))
            {
                if (arquivo.ToString().Trim() != string.Empty)
                {

                    // The prefix parameter is read again on each pass.
                    sCaminhoImg = clsParametro.Pegar(conn, "EQUIPA_WOO_DOWNLOAD_IMAGE", "").Valor + arquivo.Trim();

                    pi = new WooCommerceNET.WooCommerce.v3.ProductImage();
                    pi.src = sCaminhoImg; // imagem baixada somente no servidor do Woocommerce 
                    pi.name = Produto.Descricao; //Nome da imagem que vai aparecer no site, nomeação
                    pi.alt = Produto.Apelido; //Descrição que aparece caso não carregue a imagem
                    lpi.Add(pi);

                    myProduct.images = lpi;
                }
            }


            conn.Fechar();

        }

        /// <summary>
        /// Enviar somente o preço do produto
        /// </summary>
        /// <param name="myProduct"></param>
        /// <param name="prod_pkey"></param>
        public void Monta_Produto_Preco(WooCommerceNET.WooCommerce.v3.Product myProduct, string prod_pkey)
        {
            // Price-only payload: only the two prices and the SKU are set, and the SKU is needed
            // for the id lookup.
            var conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsProduto Produto = new clsProduto(Util.Sessao.Sessao_Atual, conn);
            Produto.Pkey = prod_pkey;
            Produto.Carregar();


            myProduct.regular_price = Convert.ToDecimal(Produto.Preco_02);
            myProduct.sale_price = Convert.ToDecimal(Produto.Preco_02);
            myProduct.sku = Produto.Codigo_Resumido.ToString();

            conn.Fechar();
        }

        /// <summary>
        /// Enviar somente o saldo do produto
        /// </summary>
        /// <param name="myProduct"></param>
        /// <param name="prod_pkey"></param>
        public void Monta_Produto_Estoque(WooCommerceNET.WooCommerce.v3.Product myProduct, string prod_pkey)
        {
            // Stock-only payload; it uses the same fixed warehouse and the same in-stock and
            // out-of-stock rules as Monta_Produto.
            var conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsProduto Produto = new clsProduto(Util.Sessao.Sessao_Atual, conn);
            Produto.Pkey = prod_pkey;
            Produto.Carregar();

            BriveVan.Objetos.clsAlmoxarifado Almoxarifado = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, conn);
            Almoxarifado.Pkey = "11111111-1111-1111-1111-111111111111"; //1 ALMOXARIFADO FIXO
            Almoxarifado.Carregar();
            decimal Quantidade = Almoxarifado.Pegar_Saldo_Disponivel(Produto);
            if (Quantidade > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(Quantidade);
                myProduct.manage_stock = true;
                myProduct.stock_status = "instock";
            }
            else
            {
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false;
                myProduct.stock_status = "outofstock";
            }

            myProduct.sku = Produto.Codigo_Resumido.ToString();

            conn.Fechar();
        }

        /// <summary>
        /// Reads the product's attachment rows from Product_Woo_Anexos, downloads each file to the
        /// temp folder and uploads it by FTP. The names are returned joined, each followed by a
        /// semicolon. Processing stops at the first file that fails to download or isn't found
        /// afterwards, so later rows are left out of the result.
        /// </summary>
        public string Baixar_Arquivo_Repositorio(string sProd_Pkey)
        {
            var conn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            StringBuilder sb = new StringBuilder();
            DataSet arquivos = new DataSet();

            // Single quotes in the key are doubled before it goes into the literal, so ab'c
            // becomes ab''c; a null key becomes an empty string. Each file name is pwoan_arquivo
            // followed by pwoan_extensao.
            sb.Append(string.Format(@"SELECT distinct pwoan_prod_fkey,pwoan_caminho, pwoan_arquivo, pwoan_extensao,(pwoan_arquivo + pwoan_extensao) as Arquivo FROM Product_Woo_Anexos where pwoan_prod_fkey='{0}'", (sProd_Pkey ?? string.Empty).Replace("'", "''")));

            arquivos = conn.Carregar_DataSet(sb.ToString());

            string sRetorno = string.Empty;

            // GetTempPath ends with a directory separator, so appending a file name gives a full
            // path.
            string sTempFolder = Path.GetTempPath();

            // The parameter value is the id passed to Pegar_Conexao_Por_ID to get the repository
            // connection.
            string sDiretorio = clsParametro.Pegar(conn, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;

            var conexao_repositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(conn, sDiretorio);
            clsDiretorio dir_repositorio = new clsDiretorio(Util.Sessao.Sessao_Atual, conexao_repositorio);
            foreach (DataRow dr in arquivos.Tables[0].Rows)
            {

                Exception ex = CALTARIX.IO.Repositorio.Download_Arquivo(dr["pwoan_caminho"].ToString(), dr["Arquivo"].ToString(), sTempFolder);

                if (ex == null)
                {
                    FileInfo info = new FileInfo(sTempFolder + dr["Arquivo"].ToString());
                    if (info.Exists)
                    {
                        sRetorno = sRetorno + info.Name + ";";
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
            
            // The repository connection is closed only when one was returned.
            if (conexao_repositorio != null) conexao_repositorio.Fechar();
            conn.Fechar();
            return sRetorno;


        }

        /// <summary>
        /// Lists the files of the logical directory parameter + "ANEXOS\PRODUTO\&lt;key&gt;\" and
        /// takes the names from the colNome column. Each file is downloaded from "#1:\&lt;key&gt;\"
        /// and uploaded by FTP, with the same stop-at-first-failure rule as
        /// Baixar_Arquivo_Repositorio.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Nao_Usar1(string sProd_Pkey)
        {
            var conn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            string sRetorno = string.Empty;

            string sTempFolder = Path.GetTempPath();

            string sDiretorio = clsParametro.Pegar(conn, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;

            var conexao_repositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(conn, sDiretorio);
            clsDiretorio dir_repositorio = new clsDiretorio(Util.Sessao.Sessao_Atual, conexao_repositorio);
            DataSet arquivos = new DataSet();
            if (dir_repositorio.Carregar_Por_Caminho_Logico(sDiretorio + "ANEXOS\\PRODUTO\\" + sProd_Pkey + "\\"))
            {
                arquivos = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(conexao_repositorio, dir_repositorio, true);
            }
            foreach (DataRow dr in arquivos.Tables[0].Rows)
            {
                string nome = dr["colNome"].ToString();

                Exception ex = CALTARIX.IO.Repositorio.Download_Arquivo("#1:\\" + sProd_Pkey + "\\", nome, sTempFolder);
                if (ex == null)
                {
                    nome = sTempFolder + nome;
                    FileInfo info = new FileInfo(nome);
                    if (info.Exists)
                    {
                        sRetorno = sRetorno + info.Name + ";";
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
            return sRetorno;


        }

        /// <summary>
        /// Same steps as the previous method, but it uses a fixed repository id and a directory
        /// named after the product code instead of the key.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Não_Usar2(string sCodigo_Produto)
        {
            var conn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            string sRetorno = string.Empty;

            string sTempFolder = Path.GetTempPath();

            var conexao_repositorio = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(conn, "25E2ED0E-D732-44E9-BB62-1AFD99D2D5A4");
            clsDiretorio dir_repositorio = new clsDiretorio(Util.Sessao.Sessao_Atual, conexao_repositorio);
            DataSet arquivos = new DataSet();
            if (dir_repositorio.Carregar_Por_Caminho_Logico(sCodigo_Produto + "\\"))
            {
                arquivos = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(conexao_repositorio, dir_repositorio, true);
            }

            foreach (DataRow dr in arquivos.Tables[0].Rows)
            {
                string nome = dr["colNome"].ToString();

                Exception ex = CALTARIX.IO.Repositorio.Download_Arquivo("#1:\\" + sCodigo_Produto + "\\", nome, sTempFolder);
                if (ex == null)
                {
                    nome = sTempFolder + nome;
                    FileInfo info = new FileInfo(nome);
                    if (info.Exists)
                    {
                        sRetorno = sRetorno + info.Name + ";";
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
            return sRetorno;


        }

        /// <summary>
        /// Uploads one file to the /woo/ folder of the FTP server set in parameters and keeps its
        /// local name. That name is the same one Monta_Produto appends to the image prefix. The
        /// password parameter is stored encrypted and is decrypted with the EQUIPA_WOO_FTP_CHAVE
        /// key in ECB mode.
        /// </summary>
        public void Upload_Documento_Telnevia_Info(FileInfo info)
        {
            var conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            string pastaDowload = info.DirectoryName;

            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();
            string retorno = string.Empty;

            CALTARIX.Criptografia cripto = new CALTARIX.Criptografia(clsParametro.Pegar(conn, "EQUIPA_WOO_FTP_CHAVE", "").Valor);

            ftp.Hostname = clsParametro.Pegar(conn, "EQUIPA_WOO_FTP_HOST", "").Valor;
            ftp.Username = clsParametro.Pegar(conn, "EQUIPA_WOO_FTP_USUARIO", "").Valor;
            ftp.Password = cripto.Descriptografar(clsParametro.Pegar(conn, "EQUIPA_WOO_FTP_SENHA", "").Valor, CipherMode.ECB);

            // Each step runs only if the step before it succeeded. On failure, retorno gets
            // Chilkat's LastErrorText and the remaining steps are skipped.
            bool success = ftp.Connect();
            if (success == false)
            {
                retorno = ftp.LastErrorText;

            }
            else
            {

                success = ftp.ChangeRemoteDir("/woo/");
                if (success == false)
                {
                    retorno = ftp.LastErrorText;

                }
                else
                {

                    string localFilename = info.FullName;
                    string remoteFilename = info.Name;
                    success = ftp.PutFile(localFilename, remoteFilename);
                    if (success == false)
                    {
                        retorno = ftp.LastErrorText;

                    }
                    else
                    {

                        success = ftp.Disconnect();

                        retorno = "File Uploaded!";

                        conn.Fechar();
                    }
                }
            }


        }

        /// <summary>
        /// Stores the product's status message and its send date through
        /// sp_clsIntegracao_Woo_Product_Atualizar_Situacao.
        /// </summary>
        public void Atualiza_Situacao(string prod_pkey, string sMensagem, bool sSucesso, DateTime? Data = null)
        {
            var conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsIntegracao_Woo_Product_Atualizar_Situacao");
            sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, prod_pkey, false);
            sp.Adicionar_Parametro("@prod_loja_virtual_situacao", SqlDbType.VarChar, sMensagem, false);
            // Date rule: an explicit Data always wins. Otherwise a success stamps the database
            // server's current date and a failure stores NULL. The calls in Integracao pass no
            // Data, so they always take the second path.
            if (Data != null)
            {
                sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, Data, false);
            }
            else
            {
                if (!sSucesso) sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, DBNull.Value, false);
                else sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, conn.Pegar_Data_Servidor(), false);
            }

            conn.Executar_Stored_Procedure(sp);
            conn.Fechar();
        }

    }
}
