/*
 * Publishes a product's local JPEG images as SKU images in the catalog web service. IntegraImagem
 * works from a clsProduto and copies each file out by FTP through
 * Upload_Documento_Cpdsistemas_Info, while IntegraImagem_Excel works from a clsProduct_Excel_Vtex
 * and sends each file as Base64 to another SOAP service through Upload_Documento. Both first
 * remove the SKU's existing images. Then, for each matching file, they upload it, build an
 * ImageDTO whose Url is the download base parameter plus the file name, and insert it. The
 * constructor used decides which product field is set, so it must match the method called, and
 * Data_Atual should be set beforehand because it becomes each image's modification date.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.IO.Compression;
using BriveVan._Especifico.FENVETOR.VTEX;
using System.Net.NetworkInformation;

namespace BriveVan._Especifico.FENVETOR.Vtex.SOAP
{
    public class vtexImagem : AcessoWebService
    {
        public Objetos.clsProduto objProd;
        public VTEX.clsProduct_Excel_Vtex objProd_Excel;
        public DateTime myData_Atual;

        public vtexImagem(Objetos.clsProduto objProd)
        {
            this.objProd = objProd;
        }

        public vtexImagem(VTEX.clsProduct_Excel_Vtex  objProd_Excel)
        {
            this.objProd_Excel = objProd_Excel;
        }

        public vtexImagem()
        {
        }

        public DateTime Data_Atual
        {
            get
            {
                return myData_Atual;
            }
            set { myData_Atual = value; }
        }

        /// <summary>
        /// Returns true once at least one image has been inserted, and false when the SKU is
        /// missing, the image folder does not exist or no file passes Pertence_Ao_Sku.
        /// </summary>
        public bool IntegraImagem()
        {
            bool b = false;
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {

                int idSku = objProd.Codigo_Resumido;

                Vtex_Service.StockKeepingUnitDTO Sku = vtexService.StockKeepingUnitGet(idSku);

                if (Sku != null)
                {
                    // All current images of the SKU are removed before any file is checked, so if
                    // nothing is inserted afterwards the SKU is left with no images.
                    vtexService.StockKeepingUnitImageRemove(idSku);

                    string myDiretorio = Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE").Valor;

                    if (Directory.Exists(myDiretorio))
                    {
                        // The wildcard also matches longer codes, for example 123_F.jpg when the
                        // code is 12, so each hit is checked again by Pertence_Ao_Sku.
                        string[] myDiretorios = Directory.GetFiles(myDiretorio, objProd.Codigo_Resumido.ToString() + "*.jpg");

                        foreach (var myDireitorio in myDiretorios)
                        {
                            if (!Pertence_Ao_Sku(myDireitorio, idSku))
                                continue;
                            BriveVan._Especifico.FENVETOR.Vtex.Util_Vtex util_vtex = new Util_Vtex();
                            FileInfo info = new FileInfo(myDireitorio);

                            #region "Aqui Faz o upload dos Arquivos"

                            Upload_Documento_Cpdsistemas_Info(info);

                            #endregion

                            string Label = util_vtex.Retona_Labels_Imagem(info.Name);


                            Vtex_Service.ImageDTO Imagem = new Vtex_Service.ImageDTO();

                            Imagem.DateLastModified = myData_Atual;
                            // The description is cut to at most 100 characters: a 150-character
                            // description keeps its first 100, and a 40-character one is kept
                            // whole.
                            Imagem.Description = objProd.Descricao.Substring(0, Math.Min(100, objProd.Descricao.Length));
                            Imagem.FileLocation = "";
                            Imagem.Name = info.Name;
                            Imagem.StockKeepingUnitId = idSku;
                            // A file is marked as main when _P appears after the first character
                            // of its name, as in 12_P.jpg.
                            if (info.Name.IndexOf("_P") > 0)
                                Imagem.IsMain = true;
                            else
                                Imagem.IsMain = false;
                            Imagem.Label = Label;
                            Imagem.Tag = "";
                            Imagem.Url = Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_DOWNLOAD_IMAGE").Valor + info.Name;

                            vtexService.ImageInsertUpdate(Imagem);

                            b = true;
                        }

                    }
                }

                objConexao.Fechar();
            }
            catch (Exception e)
            {
                objConexao.Fechar();
                // An error raised after at least one image was inserted is swallowed, and the
                // method returns true. An error raised before that is rethrown once the connection
                // is closed.
                if (!b)
                {
                    b = false;
                    throw e;
                }

            }

            return b;
        }

        /// <summary>
        /// Follows the same flow as IntegraImagem, except that each file is copied with
        /// Upload_Documento instead of by FTP.
        /// </summary>
        public bool IntegraImagem_Excel()
        {
            bool b = false;

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {

                int idSku = objProd_Excel.Codigo_Resumido;

                Vtex_Service.StockKeepingUnitDTO Sku = vtexService.StockKeepingUnitGet(idSku);

                if (Sku != null)
                {
                    vtexService.StockKeepingUnitImageRemove(idSku);

                    string myDiretorio = Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE").Valor;

                    if (Directory.Exists(myDiretorio))
                    {
                        string[] myDiretorios = Directory.GetFiles(myDiretorio, objProd_Excel.Codigo_Resumido.ToString()  + "*.jpg");

                        foreach (var myDireitorio in myDiretorios)
                        {
                            if (!Pertence_Ao_Sku(myDireitorio, idSku))
                                continue;
                            BriveVan._Especifico.FENVETOR.Vtex.Util_Vtex util_vtex = new Util_Vtex();
                            FileInfo info = new FileInfo(myDireitorio);

                            #region "Aqui Faz o upload dos Arquivos"

                            Upload_Documento(info);

                            #endregion

                            string Label = util_vtex.Retona_Labels_Imagem(info.Name);


                            Vtex_Service.ImageDTO Imagem = new Vtex_Service.ImageDTO();

                            Imagem.DateLastModified = myData_Atual;
                            Imagem.Description = objProd_Excel.Descricao.Substring(0, Math.Min(100, objProd_Excel.Descricao.Length));
                            Imagem.FileLocation = "";
                            Imagem.Name = info.Name;
                            Imagem.StockKeepingUnitId = idSku;
                            if (info.Name.IndexOf("_P") > 0)
                                Imagem.IsMain = true;
                            else
                                Imagem.IsMain = false;
                            Imagem.Label = Label;
                            Imagem.Tag = "";
                            Imagem.Url = Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_DOWNLOAD_IMAGE").Valor + info.Name;

                            vtexService.ImageInsertUpdate(Imagem);

                            b = true;
                        }
                    }
                }

                objConexao.Fechar();
            }
            catch (Exception e)
            {
                objConexao.Fechar();
                if (!b)
                {
                    b = false;
                    throw e;
                }
                    
            }

            return b;
        }

        /// <summary>
        /// Reads the whole file from the folder named by FENVETOR_VTEX_PASTA_IMAGE, encodes it as
        /// Base64 and asks the remote service to save it with the same file name under the folder
        /// named by FENVETOR_VTEX_PASTA_IIS. Both folder values are joined to the name without a
        /// separator, so each must end with one.
        /// </summary>
        public void Upload_Documento(FileInfo info)
        {

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            string myDiretorio_Origem = Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE").Valor;
            string myDiretorio_Destino = Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IIS").Valor;

            BriveVan.WebAtmos_Fenvetor_Service.WebService_FenvetorSoapClient socketClient = new BriveVan.WebAtmos_Fenvetor_Service.WebService_FenvetorSoapClient();

            using (Stream myfile = null)
            {
                string Base64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(myDiretorio_Origem + info.Name));
                socketClient.Salvar_Arquivo_Base64(myDiretorio_Destino + info.Name, Base64);

            }

            objConexao.Fechar();

        }

        /// <summary>
        /// Uploads one image file to the FTP host named by the FENVETOR_VTEX_FTP_ parameters,
        /// placing it in the remote directory /vtex/ under its bare file name. The stored password
        /// is decrypted with the FENVETOR_VTEX_FTP_CHAVE key in ECB mode before use.
        /// </summary>
        public void Upload_Documento_Cpdsistemas_Info(FileInfo info)
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            string myDiretorio_Origem = Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_PASTA_IMAGE").Valor;

            Chilkat.Ftp2 ftp = new Chilkat.Ftp2();
            string erroMsg = string.Empty;
            CALTARIX.Criptografia cript = new CALTARIX.Criptografia(Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_FTP_CHAVE").Valor);
            ftp.Hostname = Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_FTP_HOST").Valor;
            
            ftp.Username = Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_FTP_USUARIO").Valor;

            ftp.Password = cript.Descriptografar(Objetos.clsParametro.Pegar(objConexao, "FENVETOR_VTEX_FTP_SENHA").Valor,
                             System.Security.Cryptography.CipherMode.ECB);

            // Each step runs only if the one before it succeeded. The first failure keeps
            // Chilkat's LastErrorText in erroMsg, which is thrown after the database connection is
            // closed.
            bool success = ftp.Connect();

            if (success == false)
            {
                erroMsg = ftp.LastErrorText;
            }
            else
            {
                success = ftp.ChangeRemoteDir("/vtex/");
                if (success == false)
                {
                    erroMsg = ftp.LastErrorText;
                }
                else
                {
                    string remotePath = myDiretorio_Origem + info.Name;
                    string localFilename = info.Name;

                    // The first argument is the full local path in the image folder, and the
                    // second is the name the file gets in the current remote directory.
                    success = ftp.PutFile(remotePath, localFilename);

                    if (success == false)
                    {
                        erroMsg = ftp.LastErrorText;
                    }
                    else
                    {
                        success = ftp.Disconnect();

                        // This text is the success marker tested below, and any other value of
                        // erroMsg ends in an exception.
                        erroMsg = "File Uploaded!";
                    }
                }
            }

            objConexao.Fechar();

            if (erroMsg != "File Uploaded!")
                throw new Exception(erroMsg);
        }

        /// <summary>
        /// Accepts a file only if the character right after the code's digits is not a digit. With
        /// code 12, 12_P.jpg and 12.jpg pass because their third character is an underscore or a
        /// dot, while 123_P.jpg fails on the 3. A name no longer than the code also fails.
        /// </summary>
        private static bool Pertence_Ao_Sku(string caminho, int codigo)
        {
            string nome = Path.GetFileName(caminho);
            string prefixo = codigo.ToString();
            return nome.Length > prefixo.Length && !char.IsDigit(nome[prefixo.Length]);
        }

    }
}
