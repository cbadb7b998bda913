/*
 * Builds WooCommerce v3 Product objects from ERP product records and records the outcome of each
 * send. Monta_Produto loads the product and fills its text, prices, weight, dimensions, stock and
 * images. For the images it calls Baixar_Arquivo_Repositorio, which downloads each attachment to
 * the temp folder and uploads it by FTP through Upload_Documento_Cpdsistemas_Info, then returns
 * the uploaded names joined by ';'. Monta_Produto_Preco and Monta_Produto_Estoque fill only the
 * price or the stock fields. Atualiza_Situacao stores the send status afterwards. Each method
 * opens its own database connection from the logon connection string, so calls share no state.
 */
using CALTARIX;
using CALTARIX.IO;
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

namespace BriveVan._Especifico.PrisaVel
{
    /// <summary>
    /// Holds no state between calls, so one instance can serve any number of products.
    /// </summary>
    public class Integracao_Woo_Product
    {
        /// <summary>
        /// The methods below take a parameter of the same name, which hides this field inside them.
        /// </summary>
        private Product myProduct;
        public Integracao_Woo_Product()
        {
        }

        #region Métodos Integração

        /// <summary>
        /// Fills the caller's Product in place and returns nothing. The caller creates the object
        /// and sends it.
        /// </summary>
        public void Monta_Produto(Product myProduct, String prod_pkey)
        {
            ConexaoSqlClient Conexao;

            clsProduto oProduto;

            Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            oProduto = new clsProduto(Util.Sessao.Sessao_Atual, Conexao)
            {
                Pkey = prod_pkey
            };
            // Loads the record for the Pkey set in the initializer. Every field read below depends
            // on this call having run first.
            oProduto.Carregar();

            myProduct.name = oProduto.Apelido;
            myProduct.description = oProduto.Descricao_Tecnica_PT;
            myProduct.short_description = oProduto.Descricao;
            myProduct.type = "simple";
                myProduct.featured = true;
                // Regular and sale price both come from Preco_02, so the store shows no discount.
                myProduct.regular_price = Convert.ToDecimal(oProduto.Preco_02);
                myProduct.sale_price = Convert.ToDecimal(oProduto.Preco_02);
            myProduct.status = "publish";
            myProduct.weight = Convert.ToDecimal(oProduto.Peso_Bruto);
            ProductDimension dimensions = new ProductDimension();
            dimensions.width = oProduto.Cubagem_Largura.ToString();
            dimensions.length = oProduto.Cubagem_Comprimento.ToString();
            dimensions.height = oProduto.Cubagem_Altura.ToString();
            myProduct.dimensions = dimensions;
            // Stock is always read from the one storage location whose key is fixed in the
            // initializer.
            BriveVan.Objetos.clsAlmoxarifado oAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, Conexao)
            {
                Pkey = "11111111-1111-1111-1111-111111111111"
            };
            oAlmoxarifado.Carregar();
            decimal dSaldo_Disponivel;
            dSaldo_Disponivel = oAlmoxarifado.Pegar_Saldo_Disponivel(oProduto);
            // A positive balance turns on stock management with a whole-number quantity. Zero or a
            // negative balance sends quantity 0, management off and "outofstock". Convert.ToInt32
            // rounds to the nearest integer, with ties going to the even value: 7.6 becomes 8 and
            // 2.5 becomes 2.
            if (dSaldo_Disponivel > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(dSaldo_Disponivel); 
                myProduct.manage_stock = true;  
                myProduct.stock_status = "instock";
            }
            else
            {
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false;
                myProduct.stock_status = "outofstock";
            }
            myProduct.sku = oProduto.Codigo_Resumido.ToString();

            ProductImage image = new ProductImage();
            List<ProductImage> imgList = new List<ProductImage>();
            // Fetching the image names also uploads each file by FTP, so the names returned are
            // the files that reached the FTP server.
            string Sts_Coleta_Arquivo = Baixar_Arquivo_Repositorio(oProduto.Pkey);
            string sCaminho_Web = string.Empty;

            // The returned list ends with ';', so splitting leaves a blank last entry. The Trim
            // check below drops it.
            string[] Arquivos = Sts_Coleta_Arquivo.Split(';');
            foreach (string Arquivo in Arquivos)
            {
                if (Arquivo.ToString().Trim() != string.Empty)
                {
                    // Each image URL is the EQUIPA_WOO_DOWNLOAD_IMAGE value followed by the file
                    // name. With a base of "B/" and the file "a.jpg", src becomes "B/a.jpg". The
                    // parameter is read again for every file.
                    sCaminho_Web = clsParametro.Pegar(Conexao, "EQUIPA_WOO_DOWNLOAD_IMAGE", "").Valor + Arquivo.Trim();
                    image = new ProductImage();
                    image.src = sCaminho_Web;
                    image.name = oProduto.Descricao;
                    image.alt = oProduto.Apelido;
                    imgList.Add(image);
                    // The list is assigned only when at least one name exists. If there is none,
                    // images keeps whatever the passed product already held.
                    myProduct.images = imgList;
                }

            }

            Conexao.Fechar();
        }

        /// <summary>
        /// Sets only the price fields and the sku, using the same Preco_02 rule as Monta_Produto.
        /// </summary>
        public void Monta_Produto_Preco(Product myProduct, String prod_pkey)
        {
            ConexaoSqlClient Conexao;

            clsProduto oProduto;

            Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            oProduto = new clsProduto(Util.Sessao.Sessao_Atual, Conexao)
            {
                Pkey = prod_pkey
            };
            oProduto.Carregar();
            myProduct.regular_price = Convert.ToDecimal(oProduto.Preco_02);
            myProduct.sale_price = Convert.ToDecimal(oProduto.Preco_02);
            myProduct.sku = oProduto.Codigo_Resumido.ToString();
            Conexao.Fechar();
        }

        /// <summary>
        /// Sets only the stock fields and the sku. It uses the same storage location and the same
        /// positive-balance rule as Monta_Produto.
        /// </summary>
        public void Monta_Produto_Estoque(Product myProduct, String prod_pkey)
        {
            ConexaoSqlClient Conexao;

            clsProduto oProduto;

            Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            oProduto = new clsProduto(Util.Sessao.Sessao_Atual, Conexao)
            {
                Pkey = prod_pkey
            };
            oProduto.Carregar();
            BriveVan.Objetos.clsAlmoxarifado oAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, Conexao)
            {
                Pkey = "11111111-1111-1111-1111-111111111111"
            };
            oAlmoxarifado.Carregar();
            decimal dSaldo_Disponivel;
            dSaldo_Disponivel = oAlmoxarifado.Pegar_Saldo_Disponivel(oProduto);
            if (dSaldo_Disponivel > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(dSaldo_Disponivel);
                myProduct.manage_stock = true;
                myProduct.stock_status = "instock";
            }
            else
            {
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false;
                myProduct.stock_status = "outofstock";
            }
            myProduct.sku = oProduto.Codigo_Resumido.ToString();
            Conexao.Fechar();
        }

        #endregion

        #region FTP
        /// <summary>
        /// Returns the names of the product's attachments that were downloaded and uploaded, each
        /// followed by ';'. A null key is treated as empty. Single quotes are doubled, so the key
        /// stays one SQL literal.
        /// </summary>
        public string Baixar_Arquivo_Repositorio(string sProd_Pkey)
        {
            ConexaoSqlClient Conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            StringBuilder sql = new StringBuilder();
            DataSet dsArquivos = new DataSet();
            sql.Append(string.Format("SELECT distinct pwoan_prod_fkey,pwoan_caminho, pwoan_arquivo, pwoan_extensao,(pwoan_arquivo + pwoan_extensao) as Arquivo FROM Product_Woo_Anexos where pwoan_prod_fkey='{0}'", (sProd_Pkey ?? string.Empty).Replace("'", "''")));

            // Only the first table of the result is read below.
            dsArquivos = Conexao.Carregar_DataSet(sql.ToString());
            string sRetorno = string.Empty;
            string sPastaTemporaria = Path.GetTempPath();


            // The parameter names the repository that holds the files. A connection to that
            // repository is requested by this ID.
            string sID_Repositorio = clsParametro.Pegar(Conexao, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;
            ConexaoSqlClient oConexao = Repositorio.Pegar_Conexao_Por_ID(Conexao, sID_Repositorio);
            clsDiretorio diretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, oConexao);
            string Arquivos = "";
            // Stops at the first failed download or missing local file. Rows after it are skipped,
            // and the names gathered so far are still returned.
            foreach (DataRow drPesquisaArquivo in dsArquivos.Tables[0].Rows)
            {
                Exception ex = Repositorio.Download_Arquivo
                    (drPesquisaArquivo["pwoan_caminho"].ToString(), drPesquisaArquivo["Arquivo"].ToString(), sPastaTemporaria);

                if (ex == null)
                {
                    // Path.GetTempPath ends with a directory separator, so plain concatenation
                    // gives the full path of the downloaded file.
                    FileInfo oInfo = new FileInfo(sPastaTemporaria + drPesquisaArquivo["Arquivo"].ToString());

                    if (oInfo.Exists)
                    {
                        // The result is a list of file names, each followed by ';', so it always
                        // ends with one. An empty string means no file was fetched. Monta_Produto
                        // skips the blank entry that splitting leaves at the end. A file whose
                        // upload fails is left out of the list.
                        if (Upload_Documento_Cpdsistemas_Info(oInfo))
                            Arquivos = Arquivos + oInfo.Name + ";";
                    }
                    else
                        break;
                }
                else
                    break;

            }
            // The repository connection is closed only when one was obtained. The main connection
            // is always closed.
            if (oConexao != null) oConexao.Fechar();
            Conexao.Fechar();
            return Arquivos;
        }


        /// <summary>
        /// Lists files from a repository directory built from the repository ID, ANEXOS\PRODUTO\
        /// and the product key, rather than from the attachment table. Here a name is added to the
        /// result before its upload, whatever the upload returns.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Nao_Usar1(string sProd_Pkey)
        {
            string sRetorno = string.Empty;
            ConexaoSqlClient Conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            string sPastaTemporaria = Path.GetTempPath();

            string sID_Repositorio = clsParametro.Pegar(Conexao, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;
            ConexaoSqlClient oConexao = Repositorio.Pegar_Conexao_Por_ID(Conexao, sID_Repositorio);
            clsDiretorio diretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, oConexao);
            DataSet dsArquivos = new DataSet();
            if (diretorio.Carregar_Por_Caminho_Logico(sID_Repositorio + @"ANEXOS\PRODUTO\" + sProd_Pkey + @"\"))
            {
                dsArquivos = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(oConexao, diretorio, true);
            }

            string Arquivos = "";
            foreach (DataRow drPesquisaArquivo in dsArquivos.Tables[0].Rows)
            {
                string sNomeArquivo = drPesquisaArquivo["colNome"].ToString();
                Exception ex = Repositorio.Download_Arquivo
                    (@"#1:\" + sProd_Pkey + @"\", sNomeArquivo, sPastaTemporaria);

                if (ex == null)
                {
                    sNomeArquivo = sPastaTemporaria + sNomeArquivo;
                    FileInfo oInfo = new FileInfo(sNomeArquivo);

                    if (oInfo.Exists)
                    {
                        Arquivos = Arquivos + oInfo.Name + ";";
                        Upload_Documento_Cpdsistemas_Info(oInfo);
                    }
                    else
                        break;
                }
                else
                    break;
            }
            return Arquivos;
        }


        /// <summary>
        /// Same flow, but with a fixed repository key and a directory named after the product code
        /// given.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Não_Usar2(string sCodigo_Produto)
        {
            string sRetorno = string.Empty;
            ConexaoSqlClient Conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            string sPastaTemporaria = Path.GetTempPath();

            ConexaoSqlClient oConexao = Repositorio.Pegar_Conexao_Por_ID(Conexao, "25E2ED0E-D732-44E9-BB62-1AFD99D2D5A4");
            clsDiretorio diretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, oConexao);
            DataSet dsArquivos = new DataSet();
            if (diretorio.Carregar_Por_Caminho_Logico(sCodigo_Produto + @"\"))
            {
                dsArquivos = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(oConexao, diretorio, true);
            }

            string Arquivos = "";
            int iCont = 1;
            foreach (DataRow drPesquisaArquivo in dsArquivos.Tables[0].Rows)
            {
                string sNomeArquivo = drPesquisaArquivo["colNome"].ToString();
                Exception ex = Repositorio.Download_Arquivo
                    (@"#1:\" + sCodigo_Produto + @"\", sNomeArquivo, sPastaTemporaria);

                if (ex == null)
                {
                    sNomeArquivo = sPastaTemporaria + sNomeArquivo;
                    FileInfo oInfo = new FileInfo(sNomeArquivo);

                    if (oInfo.Exists)
                    {
                        Arquivos = Arquivos + oInfo.Name + ";";
                        Upload_Documento_Cpdsistemas_Info(oInfo);
                    }
                    else
                        break;
                }
                else
                    break;
            }
            return Arquivos;
        }

        /// <summary>
        /// Uploads one local file to the remote /woo/ folder under the same file name. It returns
        /// true only when Connect, ChangeRemoteDir and PutFile all succeed. Each call opens a new
        /// FTP session, so one session is made per file.
        /// </summary>
        public bool Upload_Documento_Cpdsistemas_Info(FileInfo info)
        {
            ConexaoSqlClient Conexao;

            Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            string sFTP_Folder = info.DirectoryName;            

            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();
            string sRetorno = string.Empty;
            // The FTP password is stored encrypted. It is decrypted in ECB mode with the key held
            // in EQUIPA_WOO_FTP_CHAVE.
            CALTARIX.Criptografia oCriptografia = new CALTARIX.Criptografia(
                    clsParametro.Pegar(Conexao, "EQUIPA_WOO_FTP_CHAVE", "").Valor);
            ftp.Hostname = clsParametro.Pegar(Conexao, "EQUIPA_WOO_FTP_HOST", "").Valor;
            ftp.Username = clsParametro.Pegar(Conexao, "EQUIPA_WOO_FTP_USUARIO", "").Valor;
            ftp.Password = oCriptografia.Descriptografar(clsParametro.Pegar(Conexao, "EQUIPA_WOO_FTP_SENHA", "").Valor, System.Security.Cryptography.CipherMode.ECB);

            bool success = ftp.Connect();
            if (!success)
            {
                // On a failure sRetorno holds Chilkat's LastErrorText. That text is not returned;
                // it only makes the final comparison false.
                sRetorno = ftp.LastErrorText;
            }
            else
            {
                success = ftp.ChangeRemoteDir("/woo/");
                if (!success)
                {
                    sRetorno = ftp.LastErrorText;
                }
                else
                {
               
                    string sLocalFile = info.FullName;
                    string sRemoteFile = info.Name;
                    success = ftp.PutFile(sLocalFile, sRemoteFile);
                    if (!success)
                    {

                        sRetorno = ftp.LastErrorText;
                    }
                    else
                    {
                        success = ftp.Disconnect();
                        sRetorno = "File Uploaded!";
                        Conexao.Fechar();
                    }
                }
            }
            // The success branch has already closed the connection. This closes it on every
            // failure path, so each path closes it once.
            if (sRetorno != "File Uploaded!")
                Conexao.Fechar();
            return sRetorno == "File Uploaded!";
        }
        #endregion

        #region Atualiza Lote

        /// <summary>
        /// Writes the status message and send date through a stored procedure. A given Data is
        /// always used as is, whatever sSucesso says. Without one, a failure stores NULL and a
        /// success stores the database server's current date.
        /// </summary>
        public void Atualiza_Situacao(String prod_pkey, String sMensagem, Boolean sSucesso, DateTime? Data = null)
        {
            ConexaoSqlClient Conexao;
            Stored_Procedure sp;
            Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            sp = new Stored_Procedure("sp_clsIntegracao_Woo_Product_Atualizar_Situacao");

            sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, prod_pkey);
            sp.Adicionar_Parametro("@prod_loja_virtual_situacao", SqlDbType.VarChar, sMensagem);
            if (Data != null)
            {
                sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, Data);
            }
            else
                if (sSucesso == false)
                sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, DBNull.Value);
            else
                sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, Conexao.Pegar_Data_Servidor());

            Conexao.Executar_Stored_Procedure(sp);
            Conexao.Fechar();
        }
        #endregion

    }
}
