/*
 * Turns an ERP product record into WooCommerce Product fields, ships its image attachments and
 * stores the sync outcome. Monta_Produto fills the full record, Monta_Produto_Preco only prices
 * and SKU, and Monta_Produto_Estoque only stock and SKU. Each loads clsProduto by key on its own
 * connection and closes that connection at the end. For images, Baixar_Arquivo_Repositorio
 * downloads each attachment to the temp folder and pushes it by FTP through
 * Upload_Documento_Telnevia_Info. It returns a semicolon-joined list of file names, which
 * Monta_Produto turns into image URLs. Atualiza_Situacao writes the message and send date through
 * a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;
using static CALTARIX.Windows.clsMensagem;
using static CALTARIX.Criptografia;
using static CALTARIX.IO.Repositorio;
using Chilkat;
using System.Security.Cryptography;
using BriveVan.Objetos.Repositorio;
using System.Data.SqlClient;
using Microsoft.Data.SqlClient;


namespace BriveVan._Especifico.TALBELOR.GalroNix
{
    public class Integracao_Product
    {
        /// <summary>
        /// The builders take a parameter of the same name, which hides this field, so they write
        /// only to the Product passed in.
        /// </summary>
        Product myProduct;

        public Integracao_Product()
        {
        }

        /// <summary>
        /// Fills every store field the integration sends for the product with the given key,
        /// writing into the passed-in Product rather than returning one.
        /// </summary>
        public void Monta_Produto(Product myProduct, string prod_pkey)
        {

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            objProduto.Pkey = prod_pkey;
            objProduto.Carregar();


            myProduct.name = objProduto.Apelido;
            myProduct.description = objProduto.Descricao_Tecnica_PT;
            myProduct.short_description = objProduto.Descricao;
            myProduct.type = "simple";
            myProduct.featured = true;
            // Regular and sale price both come from Preco_02, so the two are always equal.
            myProduct.regular_price = Convert.ToDecimal(objProduto.Preco_02);
            myProduct.sale_price = Convert.ToDecimal(objProduto.Preco_02);
            myProduct.status = "publish";
            myProduct.weight = Convert.ToDecimal(objProduto.Peso_Bruto);

            // Dimensions are sent as the text form of each cubage value.
            ProductDimension pd = new ProductDimension();
            pd.width = objProduto.Cubagem_Largura.ToString();
            pd.length = objProduto.Cubagem_Comprimento.ToString();
            pd.height = objProduto.Cubagem_Altura.ToString();
            myProduct.dimensions = pd;

            decimal dSaldo;
            // Available stock is read from a single warehouse selected by this fixed key.
            var objAlmoxarifado = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao)
            {
                Pkey = "11111111-1111-1111-1111-111111111111"
            };
            objAlmoxarifado.Carregar();
            dSaldo = objAlmoxarifado.Pegar_Saldo_Disponivel(objProduto);
            // Convert.ToInt32 rounds a positive balance to a whole unit, with halves going to
            // even: 2.5 gives 2 and 3.5 gives 4. A zero or negative balance marks the item out of
            // stock with stock management off.
            if (dSaldo > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(dSaldo);
                myProduct.manage_stock = true;
                myProduct.stock_status = "instock";
            }
            else
            {
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false;
                myProduct.stock_status = "outofstock";
            }

            // SKU is the text form of Codigo_Resumido; the update methods in Integracao look up
            // the store item by it.
            myProduct.sku = objProduto.Codigo_Resumido.ToString();


            var imgUri = new ProductImage();

            List<ProductImage> LPimg = new List<ProductImage>();
            string sArquivos = Baixar_Arquivo_Repositorio(objProduto.Pkey);
            string imgFileName;
            // The list ends with ';', so the split yields a trailing empty entry that the blank
            // check drops. For example, "a.jpg;b.png;" gives two images, each src being the
            // EQUIPA_WOO_DOWNLOAD_IMAGE value followed by the file name.
            foreach (string s in sArquivos.Split(';'))
            {
                if (s.ToString().Trim() != string.Empty)
                {
                    imgFileName = clsParametro.Pegar(objConexao, "EQUIPA_WOO_DOWNLOAD_IMAGE", "").Valor + s.Trim();
                    imgUri = new ProductImage();
                    imgUri.src = imgFileName;
                    imgUri.name = objProduto.Descricao;
                    imgUri.alt = objProduto.Apelido;
                    LPimg.Add(imgUri);
                    // images is assigned only when at least one name exists, so with no
                    // attachments it keeps whatever value the Product already had.
                    myProduct.images = LPimg;
                }
            }
            objConexao.Fechar();


        }

        /// <summary>
        /// Fills just the two prices and the SKU, which is what Product_Update_Preco needs to find
        /// and reprice the store item.
        /// </summary>
        public void Monta_Produto_Preco(Product myProduct, string prod_pkey)
        {

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            objProduto.Pkey = prod_pkey;
            objProduto.Carregar();

            myProduct.regular_price = Convert.ToDecimal(objProduto.Preco_02);
            myProduct.sale_price = Convert.ToDecimal(objProduto.Preco_02);
            myProduct.sku = objProduto.Codigo_Resumido.ToString();

            objConexao.Fechar();

        }

        /// <summary>
        /// Fills just the stock fields and SKU, using the same warehouse and rounding rule as
        /// Monta_Produto.
        /// </summary>
        public void Monta_Produto_Estoque(Product myProduct, string prod_pkey)
        {

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var objProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            objProduto.Pkey = prod_pkey;
            objProduto.Carregar();

            decimal dSaldo;
            var objAlmoxarifado = new BriveVan.Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao)
            {
                Pkey = "11111111-1111-1111-1111-111111111111"
            };
            objAlmoxarifado.Carregar();
            dSaldo = objAlmoxarifado.Pegar_Saldo_Disponivel(objProduto);
            if (dSaldo > 0)
            {
                myProduct.stock_quantity = Convert.ToInt32(dSaldo);
                myProduct.manage_stock = true;
                myProduct.stock_status = "instock";
            }
            else
            {
                myProduct.stock_quantity = 0;
                myProduct.manage_stock = false;
                myProduct.stock_status = "outofstock";
            }

            myProduct.sku = objProduto.Codigo_Resumido.ToString();

            objConexao.Fechar();
        }

        /// <summary>
        /// Gathers the product's attachments listed in Product_Woo_Anexos, copies each to the temp
        /// folder and uploads it by FTP. It returns the names of the files found on disk, each
        /// followed by ';'.
        /// </summary>
        public string Baixar_Arquivo_Repositorio(string sProd_Pkey)
        {
            string idArquivo = string.Empty;
            CALTARIX.ConexaoSqlClient obj_Conexao = null;
            try
            {
                obj_Conexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();       
                DataSet objDataSet = new DataSet();

                // Single quotes in the key are doubled before it goes into the SQL text, and a
                // null key becomes an empty string. The Arquivo column joins name and extension to
                // form the local file name.
                strSql.Append(string.Format("SELECT distinct pwoan_prod_fkey,pwoan_caminho, pwoan_arquivo, pwoan_extensao,(pwoan_arquivo + pwoan_extensao) as Arquivo FROM Product_Woo_Anexos where pwoan_prod_fkey='{0}'", (sProd_Pkey ?? string.Empty).Replace("'", "''")));

                DataSet objArquivos = obj_Conexao.Carregar_DataSet(strSql.ToString());
                string sValor = string.Empty;
                string sCaminhoTemp = Path.GetTempPath();

                // This parameter identifies the repository whose connection Pegar_Conexao_Por_ID
                // returns for the downloads.
                string Log_servidor = clsParametro.Pegar(obj_Conexao, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;
                CALTARIX.ConexaoSqlClient objConexaoRepositorio = Pegar_Conexao_Por_ID(obj_Conexao, Log_servidor);
                clsDiretorio objDiretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, objConexaoRepositorio);


                foreach (DataRow objDataRow in objArquivos.Tables[0].Rows)
                {
                    // A non-null result from Download_Arquivo ends the whole loop, so files after
                    // the first failed download are neither listed nor uploaded.
                    if (Download_Arquivo(objDataRow["pwoan_caminho"].ToString(), objDataRow["Arquivo"].ToString(), sCaminhoTemp) != null)
                    {
                        break;
                    }

                    // Path.GetTempPath ends with a directory separator, so plain concatenation
                    // gives a full path.
                    FileInfo objArquivo = new FileInfo(sCaminhoTemp + objDataRow["Arquivo"].ToString());

                    if (!objArquivo.Exists)
                    {
                        break;
                    }

                    // A name is appended after the file is confirmed on disk but before the
                    // upload, so it is listed even if the FTP step returns early.
                    idArquivo += objArquivo.Name + ";";

                    Upload_Documento_Telnevia_Info(objArquivo);
                }
                // The repository connection is closed here; the main one is closed in finally, and
                // only if it is still open.
                if (objConexaoRepositorio != null) objConexaoRepositorio.Fechar();
                return idArquivo;
            }
            finally
            {
                //Encerrando a conexão
                if (obj_Conexao != null)
                    if (obj_Conexao.Estado_Conexao == ConnectionState.Open)
                        obj_Conexao.Fechar();
            }
        }

        /// <summary>
        /// Variant that lists files from the repository directory whose logical path joins the
        /// parameter value, ANEXOS\PRODUTO\ and the product key, rather than querying
        /// Product_Woo_Anexos. The loop then follows the same stop rules.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Nao_Usar1(string sProd_Pkey)
        {
            string idArquivo = string.Empty;
            CALTARIX.ConexaoSqlClient obj_Conexao = null;
            try
            {
                obj_Conexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                string sCaminhoTemp = Path.GetTempPath();


                string Log_servidor = clsParametro.Pegar(obj_Conexao, "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE", "").Valor;
                CALTARIX.ConexaoSqlClient objConexaoRepositorio = Pegar_Conexao_Por_ID(obj_Conexao, Log_servidor);
                clsDiretorio objDiretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, objConexaoRepositorio);

                DataSet arquivos = new DataSet();

                if (objDiretorio.Carregar_Por_Caminho_Logico(Log_servidor + @"ANEXOS\PRODUTO\" + sProd_Pkey + @"\"))
                {
                    arquivos = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(objConexaoRepositorio, objDiretorio, true);
                }

                foreach (DataRow objDataRow in arquivos.Tables[0].Rows)
                {
                    string NomeArquivo = objDataRow["colNome"].ToString();
                    if (Download_Arquivo(@"#1:\" + sProd_Pkey + @"\", NomeArquivo, sCaminhoTemp) != null)
                    {
                        break;
                    }

                    NomeArquivo = sCaminhoTemp + NomeArquivo;

                    FileInfo objArquivo = new FileInfo(NomeArquivo);

                    if (!objArquivo.Exists)
                    {
                        break;
                    }

                    idArquivo += objArquivo.Name + ";";

                    Upload_Documento_Telnevia_Info(objArquivo);
                }
                return idArquivo;
            }
            finally
            {
                //Encerrando a conexão
                if (obj_Conexao != null)
                    if (obj_Conexao.Estado_Conexao == ConnectionState.Open)
                        obj_Conexao.Fechar();
            }
        }

        /// <summary>
        /// Variant keyed by product code that reads from the repository with this fixed id, under a
        /// path made of the code alone.
        /// </summary>
        public string Baixar_Arquivo_Repositorio_Não_Usar2(string sCodigo_Produto)
        {
            string idArquivo = string.Empty;
            CALTARIX.ConexaoSqlClient obj_Conexao = null;
            try
            {
                obj_Conexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                string sCaminhoTemp = Path.GetTempPath();


                CALTARIX.ConexaoSqlClient objConexaoRepositorio = Pegar_Conexao_Por_ID(obj_Conexao, "25E2ED0E-D732-44E9-BB62-1AFD99D2D5A4");
                clsDiretorio objDiretorio = new clsDiretorio(Util.Sessao.Sessao_Atual, objConexaoRepositorio);

                DataSet arquivos = new DataSet();

                if (objDiretorio.Carregar_Por_Caminho_Logico(sCodigo_Produto + @"\"))
                {
                    arquivos = BriveVan.Componentes.Util.Repositorio.Pegar_Arquivos(objConexaoRepositorio, objDiretorio, true);
                }

                foreach (DataRow objDataRow in arquivos.Tables[0].Rows)
                {
                    string NomeArquivo = objDataRow["colNome"].ToString();
                    if (Download_Arquivo(@"#1:\" + sCodigo_Produto + @"\", NomeArquivo, sCaminhoTemp) != null)
                    {
                        break;
                    }

                    NomeArquivo = sCaminhoTemp + NomeArquivo;

                    FileInfo objArquivo = new FileInfo(NomeArquivo);

                    if (!objArquivo.Exists)
                    {
                        break;
                    }

                    idArquivo += objArquivo.Name + ";";
                    Upload_Documento_Telnevia_Info(objArquivo);
                }
                return idArquivo;
            }
            finally
            {
                //Encerrando a conexão
                if (obj_Conexao != null)
                    if (obj_Conexao.Estado_Conexao == ConnectionState.Open)
                        obj_Conexao.Fechar();
            }
        }

        /// <summary>
        /// Uploads one local file under its own name to the /woo/ folder of the FTP server set by
        /// the EQUIPA_WOO_FTP_ parameters.
        /// </summary>
        public void Upload_Documento_Telnevia_Info(FileInfo info)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            string diretorioGlobal = info.DirectoryName;

            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();

            string sArquivo = string.Empty;

            // The stored FTP password is encrypted and is decrypted in ECB mode with the key held
            // in EQUIPA_WOO_FTP_CHAVE.
            CALTARIX.Criptografia objCriptografia = new CALTARIX.Criptografia(clsParametro.Pegar(objConexao, "EQUIPA_WOO_FTP_CHAVE", "").Valor);

            ftp.Hostname = clsParametro.Pegar(objConexao, "EQUIPA_WOO_FTP_HOST", "").Valor;
            ftp.Username = clsParametro.Pegar(objConexao, "EQUIPA_WOO_FTP_USUARIO", "").Valor;
            ftp.Password = objCriptografia.Descriptografar(clsParametro.Pegar(objConexao, "EQUIPA_WOO_FTP_SENHA", "").Valor, CipherMode.ECB);

            bool success = ftp.Connect();

            // Each failed step reads LastErrorText into a local and returns at once, skipping the
            // remaining steps.
            if (!success)
            {
                string sErrorLog = ftp.LastErrorText;
                return;
            }
            else
            {
                // Mudar para o diretório de upload desejado.
                string remoteDir = "/woo/";
                success = ftp.ChangeRemoteDir(remoteDir);
                if (!success)
                {
                    string sErrorLog = ftp.LastErrorText;
                    return;
                }
                else
                {
                    // Faz o upload do arquivo
                    string localFilename = info.FullName;
                    string remoteFilename = info.Name;
                    success = ftp.PutFile(localFilename, remoteFilename);
                    if (!success)
                    {
                        string sErrorLog = ftp.LastErrorText;
                        return;
                    }
                }
            }
            // Desconectar do Servidor.
            ftp.Disconnect();

            //Encerrando a conexão
            objConexao.Fechar();
        }

        /// <summary>
        /// Records the sync result for the product through the stored procedure. The send date is
        /// Data when given; otherwise it is the server's current time on success and NULL on
        /// failure. For example, (key, "Sucesso", true) stamps the server time.
        /// </summary>
        public void Atualiza_Situacao(string prod_pkey, string sMensagem, bool sSucesso, DateTime? Data = null)
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsIntegracao_Woo_Product_Atualizar_Situacao");
            sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, prod_pkey);
            sp.Adicionar_Parametro("@prod_loja_virtual_situacao", SqlDbType.VarChar, sMensagem);

            if (Data != null)
            {
                sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, Data);
            }
            else
            {
                if (!sSucesso)
                {
                    sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, DBNull.Value);
                }
                else
                {
                    sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", SqlDbType.DateTime, objConexao.Pegar_Data_Servidor());
                }
            }

            objConexao.Executar_Stored_Procedure(sp);

            objConexao.Fechar();
        }

    }
}
