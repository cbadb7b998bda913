/*
 * Fills WooCommerce v3 Product objects from ERP product records and pushes product images to an
 * FTP folder. Monta_Produto loads a product by key and copies its names, descriptions, price,
 * weight, dimensions and available balance from a fixed warehouse. It then calls
 * Baixar_Arquivo_Repositorio, which downloads the product's attachments to the temp folder,
 * uploads each one through Upload_Documento_Cpdsistemas_Info and returns the uploaded names joined
 * with ';'. Those names, prefixed with a base URL held in a parameter, become the image sources.
 * Monta_Produto_Preco and Monta_Produto_Estoque refresh only price or stock plus the SKU, and
 * Atualiza_Situacao records the sync outcome through a stored procedure. Each method opens its own
 * database connection instead of sharing one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;
using CALTARIX.IO;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using CALTARIX;
using System.Text;
using System.Net.Http;
using static BriveVan.Objetos.clsParametro;
using System.Diagnostics;

namespace BriveVan._Especifico.PrisaVel
{
    public class Integracao_Woo_Product
    {
        private WooCommerceNET.WooCommerce.v3.Product myProduct;

        public Integracao_Woo_Product()
        {
        }

        /// <summary>
        /// Overwrites the caller's Product in place and returns nothing; Pkey must be set before
        /// Carregar so the right record loads. The product is always sent as simple, featured and
        /// published, with regular and sale price both taken from Preco_02, so the store shows no
        /// discount.
        /// </summary>
        public void Monta_Produto(WooCommerceNET.WooCommerce.v3.Product myProduct, string prod_pkey)
        {
            ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsProduto produto = new clsProduto(Util.Sessao.Sessao_Atual, oCon);
            produto.Pkey = prod_pkey;
            produto.Carregar();
            myProduct.name = produto.Apelido; //Apelido
            myProduct.description = produto.Descricao_Tecnica_PT; //Decrição Técnica
            myProduct.short_description = produto.Descricao; //Descricao
            myProduct.type = "simple"; // Simple
            myProduct.featured = true;
            myProduct.regular_price = Convert.ToDecimal(produto.Preco_02); //Preço de venda 
            myProduct.sale_price = Convert.ToDecimal(produto.Preco_02); //Preço de venda
            myProduct.status = "publish"; // ATIVO
            myProduct.weight = Convert.ToDecimal(produto.Peso_Bruto); // Sempre pegar o peso Brutop

            //Dimensão de produto
            ProductDimension productDimension = new ProductDimension();
            productDimension.width = produto.Cubagem_Largura;
            productDimension.length = produto.Cubagem_Comprimento;
            productDimension.height = produto.Cubagem_Altura;
            myProduct.dimensions = productDimension;

            //Busca saldo
            clsAlmoxarifado oAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, oCon);
            // The warehouse is fixed by this hardcoded key and not chosen per product;
            // Monta_Produto_Estoque uses the same key, so the two must change together.
            oAlmoxarifado.Pkey = "11111111-1111-1111-1111-111111111111";
            oAlmoxarifado.Carregar();
            decimal saldo = oAlmoxarifado.Pegar_Saldo_Disponivel(produto);
            // Any balance of zero or less takes the else branch. Convert.ToInt32 rounds a
            // fractional decimal to the nearest integer with ties to even, so 2.5 becomes 2 and
            // 3.5 becomes 4.
            if (saldo > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(saldo);
                myProduct.manage_stock = true; // Enviar sempre true para gerenciar manualmente
                myProduct.stock_status = "instock"; //Em estoque / fora de estoque
            }
            else
            {
                //Caso o saldo seja zero envia 0 em estoque
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false; //Desmarcar o gerenciar estoque (Caso não haja em estoque)
                myProduct.stock_status = "outofstock";
            }

            // Monta_Produto_Preco and Monta_Produto_Estoque set this same SKU value, so all three
            // builders agree on it.
            myProduct.sku = produto.Codigo_Resumido.ToString(); //Código Resumo

            //Envia Imagens
            WooCommerceNET.WooCommerce.v3.ProductImage img = new ProductImage();
            List<ProductImage> lstImagens = new List<ProductImage>();

            // This call does more than read: it downloads each attachment and uploads it over FTP,
            // so building a product has network side effects and its time grows with the number of
            // images.
            String ultimos_caracteres = Baixar_Arquivo_Repositorio(produto.Pkey);
            String img_full_name = string.Empty;

            // A trailing ';' leaves an empty last item, e.g. "a.jpg;b.png;" gives three entries
            // and the check below skips the third; an empty result gives one empty entry and no
            // images.
            string[] ultimos_caracteres_Array = ultimos_caracteres.Split(new[] { ';' }); //Split no array de arquivos

            foreach (string img_name in ultimos_caracteres_Array) //Busca nomes do arquivo para poder montar o SRC url
            {
                if (img_name.ToString().Trim() != string.Empty)
                {
                    // The base URL parameter is read from the database once per image and joined
                    // with no separator, so it must end with '/' for the source to point inside
                    // the folder.
                    img_full_name = BriveVan.Objetos.clsParametro.Pegar(oCon, "EQUIPA_WOO_DOWNLOAD_IMAGE").Valor + img_name.Trim(); //Monta o Src para imagem
                    img = new ProductImage();
                    img.src = img_full_name; //Atribui o caminho da imagem
                    img.name = produto.Descricao; //Atribui o nome da imagem
                    img.alt = produto.Apelido;//Atribui o nome da imagem
                    lstImagens.Add(img);
                    // The same list is reassigned on each pass; when no name survives the filter,
                    // images keeps whatever the caller had set.
                    myProduct.images = lstImagens; //Atribui as imagens ao Produto para ser enviado
                }
            }

            oCon.Fechar();
        }

        /// <summary>
        /// Price-only variant: sets both prices from Preco_02 and the SKU, leaving every other
        /// field of the passed Product untouched.
        /// </summary>
        public void Monta_Produto_Preco(WooCommerceNET.WooCommerce.v3.Product myProduct, string prod_pkey)
        {
            ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsProduto produto = new clsProduto(Util.Sessao.Sessao_Atual, oCon);
            produto.Pkey = prod_pkey;
            produto.Carregar();

            myProduct.regular_price = Convert.ToDecimal(produto.Preco_02); //Preço de venda 
            myProduct.sale_price = Convert.ToDecimal(produto.Preco_02); //Preço de venda

            myProduct.sku = produto.Codigo_Resumido.ToString(); //Código Resumo
            oCon.Fechar();
        }

        /// <summary>
        /// Stock-only counterpart of Monta_Produto, repeating its warehouse lookup and the same
        /// in-stock and out-of-stock rules, plus the SKU.
        /// </summary>
        public void Monta_Produto_Estoque(WooCommerceNET.WooCommerce.v3.Product myProduct, string prod_pkey)
        {
            ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsProduto produto = new clsProduto(Util.Sessao.Sessao_Atual, oCon);
            produto.Pkey = prod_pkey;
            produto.Carregar();

            //Busca saldo
            clsAlmoxarifado oAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, oCon);
            oAlmoxarifado.Pkey = "11111111-1111-1111-1111-111111111111";
            oAlmoxarifado.Carregar();
            decimal saldo = oAlmoxarifado.Pegar_Saldo_Disponivel(produto);
            if (saldo > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(saldo);
                myProduct.manage_stock = true; // Enviar sempre true para gerenciar manualmente
                myProduct.stock_status = "instock"; //Em estoque / fora de estoque
            }
            else
            {
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false; //Desmarcar o gerenciar estoque (Caso não haja em estoque)
                myProduct.stock_status = "outofstock";
            }

            myProduct.sku = produto.Codigo_Resumido.ToString(); //Código Resumo

            oCon.Fechar();

        }

        /// <summary>
        /// Returns the names (file name plus extension) of the product's attachments that reached
        /// the FTP folder, each followed by ';', or an empty string when none did.
        /// </summary>
        public String Baixar_Arquivo_Repositorio(string sProd_Pkey)
        {
            ConexaoSqlClient oCon = null;

            try
            {
                oCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                StringBuilder sSQL = new StringBuilder();
                DataSet dt = new DataSet();
                // Quotes in the key are doubled before it is formatted into the SQL text, so a '
                // in the key does not end the string literal. The Arquivo column joins name and
                // extension into the file name used for both download and local lookup.
                sSQL.Append(string.Format("SELECT distinct pwoan_prod_fkey,pwoan_caminho, pwoan_arquivo, pwoan_extensao," +
                    "(pwoan_arquivo + pwoan_extensao) as Arquivo FROM Product_Woo_Anexos where pwoan_prod_fkey='{0}'", (sProd_Pkey ?? string.Empty).Replace("'", "''")));
                dt = oCon.Carregar_DataSet(sSQL.ToString());
                string arquivo_Destino = string.Empty;
                String Caminho_Temporario = Path.GetTempPath();
                // The repository comes from a parameter, and its connection is opened separately
                // from oCon and closed after the loop.
                string repositorioPkey = clsParametro.Pegar(oCon, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE").Valor;
                ConexaoSqlClient oRepositorioCon = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(oCon, repositorioPkey);
                clsDiretorio oRepositorioDiretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, oRepositorioCon);
                string arquivosAnexos = "";
                foreach (DataRow nRow in dt.Tables[0].Rows)
                {
                    // A non-null result from Download_Arquivo is treated as failure. Both this and
                    // a missing temp file end the whole loop, not just the row, so later
                    // attachments are skipped and only names gathered before it are returned.
                    if (CALTARIX.IO.Repositorio.Download_Arquivo(nRow["pwoan_caminho"].ToString(), nRow["Arquivo"].ToString(), Caminho_Temporario) != null)
                    {
                        break;
                    }
                    // Path.GetTempPath ends with a directory separator, so plain concatenation
                    // yields a full file path.
                    FileInfo oArq = new FileInfo(Caminho_Temporario + nRow["Arquivo"].ToString());
                    if (!oArq.Exists)
                    {
                        break;
                    }
                    // The name is listed only when the FTP upload succeeds.
                    if (Upload_Documento_Cpdsistemas_Info(oArq)) //Envia sempre para o FTP WooCommerce
                        arquivosAnexos += oArq.Name + ";";
                }
                if (oRepositorioCon != null) oRepositorioCon.Fechar();
                return arquivosAnexos;

            }
            finally
            {
                // oCon stays null if its constructor threw, hence the null check before the state
                // check.
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                {
                    oCon.Fechar();
                }
            }
        }

        /// <summary>
        /// Lists files from the repository directory at a logical path built from the repository
        /// key and product key, instead of reading the Product_Woo_Anexos table. Unlike
        /// Baixar_Arquivo_Repositorio, it adds each name before uploading and ignores the upload
        /// result.
        /// </summary>
        public String Baixar_Arquivo_Repositorio_Nao_Usar1(string sProd_Pkey)
        {
            string arquivo_Destino = string.Empty;
            ConexaoSqlClient oCon = null;

            try
            {
                oCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                String Caminho_Temporario = Path.GetTempPath();
                #region Pegar Diretório

                string repositorioPkey = clsParametro.Pegar(oCon, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE").Valor;

                ConexaoSqlClient oRepositorioCon = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(oCon, repositorioPkey);

                clsDiretorio oRepositorioDiretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, oRepositorioCon);

                DataSet rs = new DataSet();
                if (oRepositorioDiretorio.Carregar_Por_Caminho_Logico(repositorioPkey + @"ANEXOS\PRODUTO\" + sProd_Pkey + @"\"))
                {
                    rs = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(oRepositorioCon, oRepositorioDiretorio, true);
                }
                string arquivosAnexos = "";
                foreach (DataRow nRow in rs.Tables[0].Rows)
                {
                    string nFileCod = nRow["colNome"].ToString();
                    // The download path is the "#1:\" prefix plus the product key, built apart
                    // from the logical path used to load the directory above.
                    if (CALTARIX.IO.Repositorio.Download_Arquivo(@"#1:\" + sProd_Pkey + @"\", nFileCod, Caminho_Temporario) != null)
                    {
                        break;
                    }
                    nFileCod = Caminho_Temporario + nFileCod;
                    FileInfo oArq = new FileInfo(nFileCod);
                    if (!oArq.Exists)
                    {
                        break;
                    }

                    arquivosAnexos += oArq.Name + ";";
                    Upload_Documento_Cpdsistemas_Info(oArq); //Envia sempre para o FTP WooCommerce

                }
                return arquivosAnexos;

                #endregion

            }
            finally
            {
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                {
                    oCon.Fechar();
                }
            }
        }

        /// <summary>
        /// Same flow as the method above, but the repository is fixed by a hardcoded ID and the
        /// directory is found by product code alone.
        /// </summary>
        public String Baixar_Arquivo_Repositorio_Não_Usar2(string sCodigo_Produto)
        {
            string arquivo_Destino = string.Empty;
            ConexaoSqlClient oCon = null;

            try
            {
                oCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                String Caminho_Temporario = Path.GetTempPath();
                #region Pegar Diretório

                ConexaoSqlClient oRepositorioCon = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(oCon, "25E2ED0E-D732-44E9-BB62-1AFD99D2D5A4");

                clsDiretorio oRepositorioDiretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, oRepositorioCon);

                DataSet rs = new DataSet();
                if (oRepositorioDiretorio.Carregar_Por_Caminho_Logico(sCodigo_Produto + @"\"))
                {
                    rs = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(oRepositorioCon, oRepositorioDiretorio, true);
                }
                string arquivosAnexos = "";
                foreach (DataRow nRow in rs.Tables[0].Rows)
                {
                    string nFileCod = nRow["colNome"].ToString();
                    if (CALTARIX.IO.Repositorio.Download_Arquivo(@"#1:\" + sCodigo_Produto + @"\", nFileCod, Caminho_Temporario) != null)
                    {
                        break;
                    }
                    nFileCod = Caminho_Temporario + nFileCod;
                    FileInfo oArq = new FileInfo(nFileCod);
                    if (!oArq.Exists)
                    {
                        break;
                    }

                    arquivosAnexos += oArq.Name + ";";
                    Upload_Documento_Cpdsistemas_Info(oArq); //Envia sempre para o FTP WooCommerce

                }
                return arquivosAnexos;

                #endregion

            }
            finally
            {
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                {
                    oCon.Fechar();
                }
            }
        }

        /// <summary>
        /// Uploads one local file to the remote /woo/ folder under its own name and returns true
        /// only when connect, directory change and upload all succeed. Host and user are read from
        /// parameters; the password parameter is decrypted with the key parameter in ECB mode,
        /// which must match how it was stored.
        /// </summary>
        public bool Upload_Documento_Cpdsistemas_Info(FileInfo info)
        {
            ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

            string sDirectory = info.DirectoryName;

            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();
            string FTP_DESTINO = string.Empty;

            //Recuperar os parâmetros de FTP;
            CALTARIX.Criptografia oCrip = new CALTARIX.Criptografia(Pegar(oCon, "EQUIPA_WOO_FTP_CHAVE").Valor);

            ftp.Hostname = Pegar(oCon, "EQUIPA_WOO_FTP_HOST").Valor;
            ftp.Username = Pegar(oCon, "EQUIPA_WOO_FTP_USUARIO").Valor;
            ftp.Password = oCrip.Descriptografar(Pegar(oCon, "EQUIPA_WOO_FTP_SENHA").Valor, System.Security.Cryptography.CipherMode.ECB);

            bool success = ftp.Connect();
            if (!success)
            {
                // Failures are only written with Debug.Print, which does nothing in builds without
                // DEBUG. The caller gets false.
                Debug.Print(ftp.LastErrorText);
                oCon.Fechar();
                return false;
            }

            // /woo/ is hardcoded here, while the download base URL used in Monta_Produto comes
            // from a parameter, so the two are configured separately.
            success = ftp.ChangeRemoteDir("/woo/");
            if (!success)
            {
                Debug.Print(ftp.LastErrorText);
                oCon.Fechar();
                return false;
            }

            string local_file = info.FullName;
            string remote_file = info.Name;

            success = ftp.PutFile(local_file, remote_file);
            if (!success)
            {
                Debug.Print(ftp.LastErrorText);
                oCon.Fechar();
                return false;
            }

            // Disconnect is reached only on the success path; each early return closes just the
            // database connection.
            ftp.Disconnect();

            oCon.Fechar();
            return true;
        }

        /// <summary>
        /// Atualizar somente a situação do produto com a sua devida mensagem na funcao de integrar produto
        /// </summary>
        /// <param name="prod_pkey"></param>
        /// <param name="sMensagem"></param>

        public void Atualiza_Situacao(string prod_pkey, string sMensagem, bool sSucesso, DateTime? Data = null)
        {
            // Send-date rules: an explicit Data always wins, even when sSucesso is false;
            // otherwise success stamps the database server's current time and failure stores NULL.
            // For example, Atualiza_Situacao(k, msg, false) clears the date, while passing Data
            // keeps that date whatever sSucesso says.
            ConexaoSqlClient oCon_Atualiza_Situacao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure oSP_Prod_Atualiza_Sit = new Stored_Procedure("sp_clsIntegracao_Woo_Product_Atualizar_Situacao");
            oSP_Prod_Atualiza_Sit.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, prod_pkey, false);
            oSP_Prod_Atualiza_Sit.Adicionar_Parametro("@prod_loja_virtual_situacao", SqlDbType.VarChar, sMensagem, false);
            if (Data != null)
            {
                oSP_Prod_Atualiza_Sit.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, Data, false);
            }
            else
            {
                if (!sSucesso)
                {
                    oSP_Prod_Atualiza_Sit.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, DBNull.Value, false);
                }
                else
                {
                    oSP_Prod_Atualiza_Sit.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, oCon_Atualiza_Situacao.Pegar_Data_Servidor(), false);//Somente coloca a data atuall caso seja sucesso a exportação
                }

            }

            // The procedure always receives the product key and message; what it writes with them
            // is decided inside the database.
            oCon_Atualiza_Situacao.Executar_Stored_Procedure(oSP_Prod_Atualiza_Sit);
            oCon_Atualiza_Situacao.Fechar();
        }

    }
}
