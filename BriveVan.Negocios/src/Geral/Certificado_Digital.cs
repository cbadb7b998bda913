/*
 * Reads, stores and prepares an A1 PKCS#12 certificate for mTLS calls to a bank API. Ler_Arquivo
 * opens the raw bytes with X509Certificate2 to take the CNPJ, holder, issuer, validity and
 * thumbprint, then runs the Chilkat-based _Montar_Cadeia only to collect warnings. Incluir checks
 * the password, note length, private key, CNPJ, expiry and duplicate thumbprint before storing the
 * file with the password encrypted by clsCofre. Testar, Montar_Cadeia and Abrir_Da_Filial load a
 * stored record and decrypt its password to reopen it, and Exportar_Cadeia writes the resulting
 * chain as PEM files. Any method that opens its own connection closes only that one in its finally
 * block. Expected problems come back as returned MensagemInformativa_Exception values for the user
 * rather than being thrown.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Chilkat;
using StringBuilder = System.Text.StringBuilder;
using System.Text;

namespace BriveVan.Negocios.Geral
{
    /// <summary>
    /// Guarda e lê o certificado digital A1 (ICP-Brasil) usado por mTLS nas chamadas à API do banco.
    /// A senha é cifrada no cofre (clsCofre) antes de ir pro banco.
    /// </summary>
    public static class Certificado_Digital
    {
        // Observação no cadastro é VARCHAR(255).
        private const int cntTamanho_Observacao = 255;

        // OID 2.5.29.17 - Subject Alternative Name. Traz o CNPJ do titular no e-CNPJ da ICP-Brasil.
        private const string cntOID_Nome_Alternativo = "2.5.29.17";

        // Tipos de certificado na cadeia.
        private const string cntTipo_Empresa = "Empresa";
        /// <summary>
        /// Exportar_Cadeia compares Tipo with this exact text to give intermediate certificates
        /// numbered file names, so changing it changes how those files are named.
        /// </summary>
        private const string cntTipo_Intermediario = "Intermediário";
        /// <summary>
        /// Lower-cased into the file name suffix and into the expired-certificate warning, giving
        /// "raiz".
        /// </summary>
        private const string cntTipo_Raiz = "Raiz";

        #region Ler_Arquivo
        /// <summary>
        /// Abre o .pfx/.p12 e devolve os dados do titular.
        /// </summary>
        /// <param name="vArquivo">Conteúdo do arquivo escolhido.</param>
        /// <param name="sSenha">Senha do certificado.</param>
        /// <param name="objDados">Dados lidos do certificado.</param>
        /// <returns>Exception em caso de problemas, senão retorna null.</returns>
        public static Exception Ler_Arquivo(byte[] vArquivo, string sSenha, out Dados_Certificado objDados)
        {

            // Set before any check so that every early return leaves the caller with null.
            objDados = null;

            // Checked before the X509Certificate2 constructor, which is not reached with a missing
            // or empty file.
            if (vArquivo == null || vArquivo.Length == 0)
            {
                return new MensagemInformativa_Exception("Escolha o arquivo do certificado (.pfx ou .p12).");
            }

            try
            {

                // A null password is passed as an empty string. The using block disposes the
                // certificate once its fields are copied into plain values, so no X509 object
                // leaves this method.
                using (X509Certificate2 objX509 = new X509Certificate2(vArquivo, sSenha ?? string.Empty, X509KeyStorageFlags.DefaultKeySet))
                {

                    // Read before the holder name because _Titular_Sem_CNPJ needs the CNPJ to
                    // decide whether to strip the ":CNPJ" suffix from the name.
                    string sCNPJ = _Extrair_CNPJ(objX509);

                    // GetNameInfo with true returns the issuer's simple name and with false the
                    // subject's. The thumbprint is upper-cased; Incluir looks for duplicates by
                    // this value.
                    objDados = new Dados_Certificado
                    {
                        CNPJ = sCNPJ,
                        Titular = _Titular_Sem_CNPJ(objX509.GetNameInfo(X509NameType.SimpleName, false), sCNPJ),
                        Emissor = objX509.GetNameInfo(X509NameType.SimpleName, true) ?? string.Empty,
                        Validade_Inicio = objX509.NotBefore,
                        Validade_Fim = objX509.NotAfter,
                        Impressao_Digital = objX509.Thumbprint.ToUpperInvariant(),
                        Tem_Chave_Privada = objX509.HasPrivateKey
                    };

                }

                // The chain is built a second time from the raw bytes through Chilkat, separately
                // from the X509 object already disposed above.
                Cadeia_Publica objCadeia;
                Exception objEx_Cadeia;

                // Whether _Montar_Cadeia returns an error or throws, the failure only becomes a
                // warning; the certificate data already read is still returned as a success.
                try
                {
                    objEx_Cadeia = _Montar_Cadeia(vArquivo, sSenha, out objCadeia);
                }
                catch (Exception exCadeia)
                {
                    objCadeia = null;
                    objEx_Cadeia = exCadeia;
                }

                if (objEx_Cadeia == null)
                {
                    // Replaces the empty default list with the chain's own warnings (missing
                    // client authentication, chain not reaching the root, expired items).
                    objDados.Avisos = objCadeia.Avisos;
                }
                else
                {
                    // Avisos is created by the Dados_Certificado initializer, so Add works here
                    // without a null check.
                    objDados.Avisos.Add("Não foi possível conferir a cadeia do certificado para o banco: " + objEx_Cadeia.Message);
                }

                // Returns success even when warnings were added; callers must look at Avisos to
                // see them.
                return null;

            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                // Thrown by the constructor for a wrong password or a file that is not PKCS#12;
                // turned into a message the user can act on.
                return new MensagemInformativa_Exception("Não foi possível abrir o certificado. Confira a senha e se o arquivo é um certificado A1 (.pfx ou .p12).");
            }
            catch (Exception ex)
            {
                // Any other failure is handed back unchanged for the caller to report.
                return ex;
            }

        }
        #endregion

        #region Incluir
        /// <summary>
        /// Guarda o certificado: a senha é cifrada antes de gravar.
        /// </summary>
        /// <param name="vArquivo">Conteúdo do .pfx/.p12.</param>
        /// <param name="sSenha">Senha do certificado.</param>
        /// <param name="sObservacao">Observação livre. Até 255.</param>
        /// <param name="iID">Código do certificado novo.</param>
        /// <param name="objConexao">Conexão aberta ou null para abrir uma nova.</param>
        /// <returns>Exception em caso de problemas, senão retorna null.</returns>
        public static Exception Incluir(byte[] vArquivo, string sSenha, string sObservacao, out int iID, ConexaoSqlClient objConexao = null)
        {

            // int.MinValue marks "no ID", the same value the lookups in clsCertificado_Digital
            // return when nothing is found.
            iID = int.MinValue;

            // Null becomes empty and spaces at both ends are removed before the length check, so
            // they do not count towards the limit.
            sObservacao = (sObservacao ?? string.Empty).Trim();

            // Ler_Arquivo would accept an empty password, but storing one is refused here.
            if (string.IsNullOrEmpty(sSenha))
            {
                return new MensagemInformativa_Exception("Digite a senha do certificado.");
            }

            if (sObservacao.Length > cntTamanho_Observacao)
            {
                // For a 300-character note the message reads "A observação tem 300 caracteres e
                // cabem 255".
                return new MensagemInformativa_Exception(string.Format("A observação tem {0} caracteres e cabem {1}. Encurte o texto.", sObservacao.Length, cntTamanho_Observacao));
            }

            Dados_Certificado objDados;
            // Runs after the cheap checks and outside the try, so no connection is opened when the
            // file cannot be read.
            Exception objEx = Ler_Arquivo(vArquivo, sSenha, out objDados);
            if (objEx != null)
            {
                return objEx;
            }

            // A file with only public certificates opens fine but lacks the key that mTLS needs.
            if (objDados.Tem_Chave_Privada == false)
            {
                return new MensagemInformativa_Exception("O arquivo não traz a chave privada do certificado. Exporte o certificado A1 com a chave privada (.pfx) e escolha de novo.");
            }

            // Empty when neither the SAN nor the subject gave exactly 14 characters; see
            // _Extrair_CNPJ.
            if (string.IsNullOrWhiteSpace(objDados.CNPJ))
            {
                return new MensagemInformativa_Exception("Não foi possível ler o CNPJ dentro do certificado. O cadastro aceita o e-CNPJ A1 da ICP-Brasil, que traz o CNPJ do titular.");
            }

            // NotAfter from X509Certificate2 is in local time, so it is compared with DateTime.Now
            // and not with UTC.
            if (objDados.Validade_Fim < DateTime.Now)
            {
                return new MensagemInformativa_Exception(string.Format("O certificado venceu em {0:dd/MM/yyyy}. Escolha um certificado dentro da validade.", objDados.Validade_Fim));
            }

            // Records whether this method owns the connection; only an owned connection is closed
            // in finally.
            bool bFechar_Conexao = false;

            try
            {

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // Duplicates are matched by thumbprint, so the same file sent again is refused
                // even when the stored one is inactive, and the message points to the existing
                // code.
                int iCertificado_Existente = clsCertificado_Digital.Pegar_ID_Por_Impressao_Digital(objConexao, objDados.Impressao_Digital);
                if (iCertificado_Existente != int.MinValue)
                {
                    return new MensagemInformativa_Exception(string.Format("Este certificado já está cadastrado (código {0}). Se ele estiver inativo, ative o que já existe.", iCertificado_Existente));
                }

                clsCertificado_Digital objCertificado = new clsCertificado_Digital(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCertificado.CNPJ = objDados.CNPJ;
                // Holder and issuer are cut to 255 characters, reusing the note limit; CNPJ and
                // thumbprint are stored as read.
                objCertificado.Titular = _Cortar(objDados.Titular, cntTamanho_Observacao);
                objCertificado.Emissor = _Cortar(objDados.Emissor, cntTamanho_Observacao);
                objCertificado.Validade_Inicio = objDados.Validade_Inicio;
                objCertificado.Validade_Fim = objDados.Validade_Fim;
                objCertificado.Impressao_Digital = objDados.Impressao_Digital;
                // The whole PKCS#12 file is kept so Testar, Montar_Cadeia and Abrir_Da_Filial can
                // reopen it later with the decrypted password.
                objCertificado.Arquivo = vArquivo;

                // Only the encrypted form is assigned; Testar and the other readers reverse it
                // with clsCofre.Decifrar.
                objCertificado.Senha_Cifrada = clsCofre.Cifrar(sSenha);

                objCertificado.Observacao = sObservacao;

                objCertificado.Usuario_ID = GlobalUtil.Logon.Usuario_Logado.ID;

                objCertificado.Inserir();
                // The new code is read back from the entity after Inserir; an exception there
                // leaves iID at int.MinValue.
                iID = objCertificado.ID;

                return null;

            }
            finally
            {
                // A connection passed in by the caller is left open, so several calls can share
                // it.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFechar_Conexao == true)
                    {
                        objConexao.Fechar();
                    }
                }
            }

        }
        #endregion

        #region Alterar_Situacao
        /// <summary>
        /// Inativa ou reativa um certificado. Cadastro inativo não entra em uso.
        /// </summary>
        /// <param name="iID">Código do certificado.</param>
        /// <param name="bAtivo">Situação nova.</param>
        /// <param name="objConexao">Conexão aberta ou null para abrir uma nova.</param>
        /// <returns>Exception em caso de problemas, senão retorna null.</returns>
        public static Exception Alterar_Situacao(int iID, bool bAtivo, ConexaoSqlClient objConexao = null)
        {

            bool bFechar_Conexao = false;

            try
            {

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                clsCertificado_Digital objCertificado = new clsCertificado_Digital(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCertificado.ID = iID;

                // False when no row has this code, e.g. after it was removed in another session.
                if (objCertificado.Carregar() == false)
                {
                    return new MensagemInformativa_Exception("O certificado não foi localizado. Atualize a lista.");
                }

                // Writes only when the state really changes, so asking to activate an active
                // certificate does nothing and records no user.
                if (objCertificado.Ativo != bAtivo)
                {
                    // The logged user's ID goes with the change.
                    objCertificado.Alterar_Situacao(bAtivo, GlobalUtil.Logon.Usuario_Logado.ID);
                }

                return null;

            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFechar_Conexao == true)
                    {
                        objConexao.Fechar();
                    }
                }
            }

        }
        #endregion

        #region Testar
        /// <summary>
        /// Confere se o certificado do cadastro ainda abre: decifra a senha e lê o titular.
        /// </summary>
        /// <param name="iID">Código do certificado.</param>
        /// <param name="objDados">Dados lidos do certificado.</param>
        /// <param name="objConexao">Conexão aberta ou null para abrir uma nova.</param>
        /// <returns>Exception em caso de problemas, senão retorna null.</returns>
        public static Exception Testar(int iID, out Dados_Certificado objDados, ConexaoSqlClient objConexao = null)
        {

            objDados = null;

            bool bFechar_Conexao = false;

            try
            {

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                clsCertificado_Digital objCertificado = new clsCertificado_Digital(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCertificado.ID = iID;

                if (objCertificado.Carregar() == false)
                {
                    return new MensagemInformativa_Exception("O certificado não foi localizado. Atualize a lista.");
                }

                // Reverses the encryption done by Incluir.
                string sSenha = clsCofre.Decifrar(objCertificado.Senha_Cifrada);

                // Reuses Ler_Arquivo, so objDados also carries the chain warnings.
                Exception objEx = Ler_Arquivo(objCertificado.Arquivo, sSenha, out objDados);
                // Any user message from Ler_Arquivo (wrong password, empty file, unreadable file)
                // is replaced by one about the stored copy; other exceptions pass through as they
                // are.
                if (objEx is MensagemInformativa_Exception)
                {
                    return new MensagemInformativa_Exception("O certificado gravado não abre com a senha guardada. Inclua o certificado de novo.");
                }

                return objEx;

            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFechar_Conexao == true)
                    {
                        objConexao.Fechar();
                    }
                }
            }

        }
        #endregion

        #region Abrir_Da_Filial
        /// <summary>
        /// Abre o X509 do certificado em uso da filial informada.
        /// Decifra a senha guardada no cofre e monta o certificado pras chamadas mTLS.
        /// O dono do certificado é o CNPJ da filial.
        /// </summary>
        public static Exception Abrir_Da_Filial(string sFilial_ID, out X509Certificate2 objCertificado, ConexaoSqlClient objConexao = null)
        {

            objCertificado = null;

            bool bFechar_Conexao = false;

            try
            {

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                // Returns int.MinValue when the branch has no certificate in use.
                int iID = clsCertificado_Digital.Pegar_ID_Da_Filial(objConexao, sFilial_ID);
                if (iID == int.MinValue)
                {
                    return new MensagemInformativa_Exception("A filial " + sFilial_ID + " não tem certificado digital em uso. Inclua o certificado A1 com o CNPJ dela em Parâmetros > Geral > Certificados Digitais.");
                }

                clsCertificado_Digital objCert = new clsCertificado_Digital(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCert.ID = iID;

                if (objCert.Carregar() == false)
                {
                    return new MensagemInformativa_Exception("O certificado da filial não foi localizado. Confira em Parâmetros > Geral > Certificados Digitais.");
                }

                try
                {
                    // The X509Certificate2 goes to the caller undisposed; the caller owns it and
                    // must dispose it after the mTLS calls.
                    objCertificado = new X509Certificate2(objCert.Arquivo, clsCofre.Decifrar(objCert.Senha_Cifrada), X509KeyStorageFlags.DefaultKeySet);
                }
                catch (System.Security.Cryptography.CryptographicException)
                {
                    // Only this exception type is mapped; an exception from Decifrar or Carregar
                    // leaves the method after the finally block runs.
                    return new MensagemInformativa_Exception("O certificado da filial não abre com a senha guardada. Inclua o certificado de novo em Parâmetros > Geral > Certificados Digitais.");
                }

                return null;

            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFechar_Conexao == true)
                    {
                        objConexao.Fechar();
                    }
                }
            }

        }
        #endregion

        #region Montar_Cadeia
        /// <summary>
        /// Monta a cadeia pública do certificado gravado: o próprio certificado, o intermediário e, se a cadeia conseguir montar, o raiz.
        /// </summary>
        /// <param name="iID">Código do certificado.</param>
        /// <param name="objCadeia">Cadeia montada.</param>
        /// <param name="objConexao">Conexão aberta ou null para abrir uma nova.</param>
        /// <returns>Exception em caso de problemas, senão retorna null.</returns>
        public static Exception Montar_Cadeia(int iID, out Cadeia_Publica objCadeia, ConexaoSqlClient objConexao = null)
        {

            objCadeia = null;

            bool bFechar_Conexao = false;

            try
            {

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                clsCertificado_Digital objCertificado = new clsCertificado_Digital(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCertificado.ID = iID;

                if (objCertificado.Carregar() == false)
                {
                    return new MensagemInformativa_Exception("O certificado não foi localizado. Atualize a lista.");
                }

                // Decrypts the stored password because _Montar_Cadeia needs it to open the PKCS#12
                // package again.
                string sSenha = clsCofre.Decifrar(objCertificado.Senha_Cifrada);

                // Same chain builder as Ler_Arquivo, run here on the stored bytes.
                Exception objEx = _Montar_Cadeia(objCertificado.Arquivo, sSenha, out objCadeia);
                // Chilkat load failures come back as MensagemInformativa_Exception and are
                // reworded for the stored copy; a PEM export failure is a plain Exception and is
                // returned as is.
                if (objEx is MensagemInformativa_Exception)
                {
                    return new MensagemInformativa_Exception("O certificado gravado não abre com a senha guardada. Inclua o certificado de novo.");
                }

                return objEx;

            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFechar_Conexao == true)
                    {
                        objConexao.Fechar();
                    }
                }
            }

        }
        #endregion

        #region Exportar_Cadeia
        /// <summary>
        /// Grava os arquivos da cadeia (PEM) pra enviar no portal do banco.
        /// O arquivo .p12 serve pra conectar na API, mas não serve pra registrar no portal do banco.
        /// </summary>
        /// <param name="iID">Código do certificado.</param>
        /// <param name="sPasta">Pasta de destino.</param>
        /// <param name="objCadeia">Cadeia montada.</param>
        /// <param name="listArquivos">Arquivos gravados.</param>
        /// <param name="objConexao">Conexão aberta ou null para abrir uma nova.</param>
        /// <returns>Exception em caso de problemas, senão retorna null.</returns>
        public static Exception Exportar_Cadeia(int iID, string sPasta, out Cadeia_Publica objCadeia, out List<string> listArquivos, ConexaoSqlClient objConexao = null)
        {

            // Created before any check so the caller always gets a list, empty when nothing was
            // written.
            listArquivos = new List<string>();

            // The folder must already exist; it is not created.
            if (string.IsNullOrWhiteSpace(sPasta) || Directory.Exists(sPasta) == false)
            {
                objCadeia = null;
                return new MensagemInformativa_Exception("Escolha a pasta onde gravar os arquivos.");
            }

            // The chain is built first; each of these calls loads the record and decrypts the
            // password on its own, and opens its own connection when objConexao is null.
            Exception objEx = Montar_Cadeia(iID, out objCadeia, objConexao);
            if (objEx != null)
            {
                return objEx;
            }

            Dados_Certificado objDados;
            // Testar is called here only to get the CNPJ used in the file names.
            objEx = Testar(iID, out objDados, objConexao);
            if (objEx != null)
            {
                return objEx;
            }

            // A CNPJ such as 12345678000195 gives names like 12345678000195_cadeia_completa.pem;
            // without a CNPJ, code 7 gives Certificado_7_cadeia_completa.pem.
            string sBase = string.IsNullOrWhiteSpace(objDados.CNPJ) ? string.Format("Certificado_{0}", iID) : objDados.CNPJ;

            // Um arquivo com a cadeia completa.
            string sArq_Completo = Path.Combine(sPasta, sBase + "_cadeia_completa.pem");
            // PEM is Base64 text, so ASCII is enough; an existing file with the same name is
            // overwritten.
            File.WriteAllText(sArq_Completo, objCadeia.Pem_Completo, Encoding.ASCII);
            listArquivos.Add(sArq_Completo);

            // Um arquivo separado por certificado, caso o portal peça os itens individualmente.
            int iIntermediario = 0;

            // Goes through the certificates in chain order, company first.
            foreach (Certificado_Cadeia item in objCadeia.Certificados)
            {

                // For Empresa, Intermediário, Intermediário, Raiz the names are empresa,
                // intermediario_1, intermediario_2 and raiz; the pre-increment makes numbering
                // start at 1.
                string sNome_Tipo = item.Tipo == cntTipo_Intermediario ? string.Format("intermediario_{0}", ++iIntermediario) : item.Tipo.ToLower();
                string sArq = Path.Combine(sPasta, sBase + "_" + sNome_Tipo + ".pem");

                // Each file is trimmed and ends with CRLF, the same layout Pem_Completo uses
                // between items.
                File.WriteAllText(sArq, item.Pem.Trim() + "\r\n", Encoding.ASCII);
                listArquivos.Add(sArq);

            }

            return null;

        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Lê a cadeia de certificados do pacote PKCS#12.
        /// O PKCS#12 costuma trazer a cadeia na ordem certificado da empresa, intermediário e raiz.
        /// Se a cadeia não fechar, remonta pelo emissor de cada certificado, usando os certificados do próprio pacote.
        /// Não troca a senha, nem recria o pacote.
        /// </summary>
        private static Exception _Montar_Cadeia(byte[] vArquivo, string sSenha, out Cadeia_Publica objCadeia)
        {

            // Set first so that every early return gives null.
            objCadeia = null;

            if (vArquivo == null || vArquivo.Length == 0)
            {
                return new MensagemInformativa_Exception("Escolha o arquivo do certificado (.pfx ou .p12).");
            }

            // Every Cert taken from Chilkat goes here so the finally block disposes them all,
            // including those also held in listCadeia or the package list.
            List<Cert> listLiberar = new List<Cert>();

            Pfx objPfx = new Pfx();

            CertChain objCertChain = null;

            try
            {

                // LoadPfxBytes returns false instead of throwing; the message matches Ler_Arquivo
                // so public callers can recognise it by type.
                if (objPfx.LoadPfxBytes(vArquivo, sSenha ?? string.Empty) == false)
                {
                    return new MensagemInformativa_Exception("Não foi possível abrir o certificado. Confira a senha e se o arquivo é um certificado A1 (.pfx ou .p12).");
                }

                Cert objCertificado_Empresa = null;

                List<Cert> listCertificados_Pacote = new List<Cert>();

                // Nulls returned by GetCert are skipped and not counted.
                for (int iIndice = 0; iIndice < objPfx.NumCerts; iIndice++)
                {

                    Cert objCertPfx = objPfx.GetCert(iIndice);

                    if (objCertPfx == null)
                    {
                        continue;
                    }

                    listLiberar.Add(objCertPfx);

                    // The first certificate with a private key is taken as the company one; every
                    // other certificate, including any later one with a key, becomes a candidate
                    // parent for the manual chain.
                    if (objCertificado_Empresa == null && objCertPfx.HasPrivateKey() == true)
                    {
                        objCertificado_Empresa = objCertPfx;
                    }
                    else
                    {
                        listCertificados_Pacote.Add(objCertPfx);
                    }

                }

                if (objCertificado_Empresa == null)
                {
                    return new MensagemInformativa_Exception("O arquivo não traz a chave privada do certificado. Exporte o certificado A1 com a chave privada (.pfx) e escolha de novo.");
                }

                // A cadeia de confiança é a empresa, o intermediário e a raiz, montada pela Chilkat.
                List<Cert> listCadeia = new List<Cert>();

                // Chilkat builds the chain from the company certificate; the result can be null or
                // stop before the root.
                objCertChain = objCertificado_Empresa.GetCertChain();

                if (objCertChain != null)
                {
                    for (int iIndice = 0; iIndice < objCertChain.NumCerts; iIndice++)
                    {

                        Cert objCertNaCadeia = objCertChain.GetCert(iIndice);

                        if (objCertNaCadeia != null)
                        {
                            // Certificates from the chain object are separate Cert instances, so
                            // they are also added for disposal.
                            listLiberar.Add(objCertNaCadeia);
                            listCadeia.Add(objCertNaCadeia);
                        }

                    }
                }

                // Se a Chilkat não conseguir fechar a cadeia até a raiz, remonta a partir da empresa,
                // subindo pelos emissores com os certificados do pacote até chegar no autoassinado.
                if (listCadeia.Count == 0 || listCadeia[listCadeia.Count - 1].SelfSigned == false)
                {

                    // Used when Chilkat gave nothing or its last item is not self-signed; the
                    // climb starts again from the company certificate.
                    List<Cert> listManual = new List<Cert>();
                    listManual.Add(objCertificado_Empresa);

                    Cert objAtual = objCertificado_Empresa;

                    // Climbs one level per pass: company (issuer CA-X) → CA-X (issuer Root) →
                    // Root, which is self-signed and ends the loop.
                    while (objAtual.SelfSigned == false)
                    {

                        // A parent's subject DN must equal the current issuer DN exactly; skipping
                        // certificates already in the list stops two certificates naming each
                        // other from looping forever.
                        Cert objPai = listCertificados_Pacote.FirstOrDefault(x => x.SubjectDN == objAtual.IssuerDN && listManual.Contains(x) == false);
                        if (objPai == null)
                        {
                            // No matching parent in the package: the chain ends at a certificate
                            // that is not self-signed, and Chega_Raiz will be false.
                            break;
                        }

                        listManual.Add(objPai);
                        objAtual = objPai;

                    }

                    // The manual chain replaces Chilkat's only when it is longer; on a tie
                    // Chilkat's order is kept.
                    if (listManual.Count > listCadeia.Count)
                    {
                        listCadeia = listManual;
                    }

                }

                objCadeia = new Cadeia_Publica();
                // Copied from the company certificate; checked below to add the
                // client-authentication warning.
                objCadeia.Autenticacao_Cliente = objCertificado_Empresa.ForClientAuthentication;
                // listCadeia is never empty here: either Chilkat returned items or the manual
                // list, which always holds the company certificate, took its place.
                objCadeia.Chega_Raiz = listCadeia[listCadeia.Count - 1].SelfSigned;

                for (int iIndice = 0; iIndice < listCadeia.Count; iIndice++)
                {

                    Cert objCertNaCadeia = listCadeia[iIndice];

                    string sPem = objCertNaCadeia.ExportCertPem();
                    // ExportCertPem reports failure through LastMethodSuccess, so this is read
                    // right after the call.
                    if (objCertNaCadeia.LastMethodSuccess == false)
                    {
                        // A plain Exception, not a user message, so public callers hand it on
                        // unchanged.
                        return new Exception("Não foi possível exportar o certificado " + objCertNaCadeia.SubjectCN + ": " + objCertNaCadeia.LastErrorText);
                    }

                    // When Chilkat gives no date, Validade_Fim stays at DateTime.MinValue.
                    CkDateTime objDataValidade = objCertNaCadeia.GetValidToDt();

                    // Position 0 is always Empresa; after that a self-signed certificate is Raiz
                    // and any other is Intermediário.
                    objCadeia.Certificados.Add(new Certificado_Cadeia
                    {
                        Tipo = iIndice == 0 ? cntTipo_Empresa : (objCertNaCadeia.SelfSigned == true ? cntTipo_Raiz : cntTipo_Intermediario),
                        Titular = objCertNaCadeia.SubjectCN ?? string.Empty,
                        Emissor = objCertNaCadeia.IssuerCN ?? string.Empty,
                        Validade_Fim = objDataValidade != null ? new DateTime(objDataValidade.GetAsDateTimeTicks(true)) : DateTime.MinValue,
                        Vencido = objCertNaCadeia.Expired,
                        Pem = sPem
                    });

                }

                // O banco autoriza a API pelo certificado da empresa, registrado com a cadeia (intermediário e raiz).
                if (objCadeia.Autenticacao_Cliente == false)
                {
                    // Added even when the chain itself is complete.
                    objCadeia.Avisos.Add("O certificado não tem a finalidade Autenticação de Cliente, que o banco exige na conexão por API. Peça à certificadora um e-CNPJ A1 com essa finalidade.");
                }

                if (objCadeia.Chega_Raiz == false)
                {
                    // Names the issuer of the last certificate, i.e. the one whose certificate is
                    // missing from the chain.
                    objCadeia.Avisos.Add("A cadeia não chegou à raiz: falta o certificado de quem emitiu \"" + objCadeia.Certificados[objCadeia.Certificados.Count - 1].Emissor + "\". Baixe a cadeia no site da certificadora e envie junto no portal do banco.");
                }

                // One warning per expired item, e.g. O certificado intermediário "CA-X" venceu em
                // 31/12/2020.
                foreach (Certificado_Cadeia objVencido in objCadeia.Certificados.Where(x => x.Vencido == true))
                {
                    objCadeia.Avisos.Add(string.Format("O certificado {0} \"{1}\" venceu em {2:dd/MM/yyyy}.", objVencido.Tipo.ToLower(), objVencido.Titular, objVencido.Validade_Fim));
                }

                return null;

            }
            finally
            {
                // Runs on every return path; the PEM strings and dates were already copied out, so
                // nothing in objCadeia depends on these objects.
                foreach (Cert objLiberar in listLiberar)
                {
                    objLiberar.Dispose();
                }

                if (objCertChain != null)
                {
                    objCertChain.Dispose();
                }

                objPfx.Dispose();
            }

        }

        // OID 2.16.76.1.3.3 do e-CNPJ A1 da ICP-Brasil (CNPJ do titular), em DER.
        private static readonly byte[] cntOID_CNPJ_DER = new byte[] { 0x06, 0x05, 0x60, 0x4C, 0x01, 0x03, 0x03 };

        /// <summary>
        /// Tries the SAN extension first and then the ":CNPJ" suffix of the subject name; returns
        /// an empty string when neither gives exactly 14 characters.
        /// </summary>
        private static string _Extrair_CNPJ(X509Certificate2 objCertificado)
        {

            // e-CNPJ A1 da ICP-Brasil: o SAN traz o OID 2.16.76.1.3.3 com o CNPJ do titular (14 dígitos).
            foreach (X509Extension objExtensao in objCertificado.Extensions)
            {

                // Extensions are matched by dotted OID text; others are skipped.
                if (objExtensao.Oid == null || objExtensao.Oid.Value != cntOID_Nome_Alternativo)
                {
                    continue;
                }

                // RawData holds the DER bytes of the extension, which are searched for the encoded
                // CNPJ OID.
                string sCNPJ = _Ler_Valor_Apos_OID(objExtensao.RawData, cntOID_CNPJ_DER);
                // A value of any other length is ignored and the search goes on with the next
                // extension.
                if (sCNPJ.Length == 14)
                {
                    return sCNPJ;
                }

            }

            // Alguns certificados anexam o id no Subject (ICP-Brasil: "CN=Titular:CNPJ").
            string sSubject = objCertificado.GetNameInfo(X509NameType.SimpleName, false) ?? string.Empty;

            // LastIndexOf takes the text after the final colon, so colons inside the name do not
            // matter: "EMPRESA X:12345678000195" gives "12345678000195".
            int iPosicao_Dois_Pontos = sSubject.LastIndexOf(':');
            if (iPosicao_Dois_Pontos >= 0)
            {
                // Dots, slashes and hyphens are removed before counting, so a formatted CNPJ with
                // 14 digits is still accepted.
                string sTitular_Id = _Somente_Alfanumericos(sSubject.Substring(iPosicao_Dois_Pontos + 1));
                if (sTitular_Id.Length == 14)
                {
                    return sTitular_Id;
                }
            }

            return string.Empty;

        }

        /// <summary>
        /// Lê o valor (octet string) logo depois do trecho OID DER informado (ex: 2.16.76.1.3.3 do CNPJ no SAN).
        /// </summary>
        private static string _Ler_Valor_Apos_OID(byte[] vDados, byte[] vOID)
        {

            // Only the first occurrence of the OID bytes is used.
            int iPosicao = _Procurar(vDados, vOID);
            if (iPosicao < 0)
            {
                return string.Empty;
            }

            // Moves past the OID to the tag that should follow it.
            iPosicao += vOID.Length;

            // [CONTEXT 0] - o CNPJ vem dentro de um [0] EXPLICIT ([CONTEXT 0], 0xA0).
            if (iPosicao >= vDados.Length || vDados[iPosicao] != 0xA0)
            {
                // Any tag other than [0] means the expected layout is not there, and nothing is
                // returned.
                return string.Empty;
            }

            // Skips the [0] tag byte; its length is read next.
            iPosicao++;

            // The outer length is read only to move past its bytes; its value is not used.
            if (_Ler_Tamanho(vDados, ref iPosicao, out int iTamanho) == false)
            {
                return string.Empty;
            }

            // OCTET STRING carregando o texto.
            if (iPosicao >= vDados.Length)
            {
                return string.Empty;
            }

            // Skips the inner tag byte without checking its value.
            iPosicao++;

            // This length is the size of the text itself.
            if (_Ler_Tamanho(vDados, ref iPosicao, out iTamanho) == false)
            {
                return string.Empty;
            }

            // Guards GetString against a zero length or a length that runs past the end of the
            // data.
            if (iTamanho <= 0 || (iPosicao + iTamanho) > vDados.Length)
            {
                return string.Empty;
            }

            // Decoded as ASCII and reduced to letters and digits, so only the bare CNPJ characters
            // remain.
            return _Somente_Alfanumericos(Encoding.ASCII.GetString(vDados, iPosicao, iTamanho));

        }

        /// <summary>
        /// Lê o tamanho de um campo DER (short form ou long form de até 3 bytes).
        /// </summary>
        private static bool _Ler_Tamanho(byte[] vDados, ref int iPosicao, out int iTamanho)
        {

            // Zero on every failure path.
            iTamanho = 0;

            if (iPosicao >= vDados.Length)
            {
                return false;
            }

            // Reads the first length byte and moves past it.
            int iInicial = vDados[iPosicao++];

            // Short form: one byte below 0x80 is the length itself, e.g. 0x0E is 14.
            if (iInicial < 0x80)
            {
                iTamanho = iInicial;
                return true;
            }

            // Long form: the low 7 bits count the bytes that follow; allowing at most 3 keeps the
            // value well inside an int.
            int iQuantidade = iInicial & 0x7F;
            if (iQuantidade < 1 || iQuantidade > 3)
            {
                return false;
            }

            for (int iCont = 0; iCont < iQuantidade; iCont++)
            {

                if (iPosicao >= vDados.Length)
                {
                    return false;
                }

                // Builds the length big-endian: 0x82 0x01 0x00 gives (0x01 << 8) | 0x00 = 256.
                iTamanho = (iTamanho << 8) | vDados[iPosicao++];

            }

            return true;

        }

        /// <summary>
        /// Plain byte-by-byte search returning the first index where vTrecho appears, or -1; when
        /// vTrecho is longer than vDados the loop does not run.
        /// </summary>
        private static int _Procurar(byte[] vDados, byte[] vTrecho)
        {

            for (int iIndice = 0; iIndice <= (vDados.Length - vTrecho.Length); iIndice++)
            {

                int iCont = 0;

                // The loop's upper bound keeps iIndice + iCont inside vDados while the bytes
                // match.
                while (iCont < vTrecho.Length && vDados[iIndice + iCont] == vTrecho[iCont])
                {
                    iCont++;
                }

                if (iCont == vTrecho.Length)
                {
                    return iIndice;
                }

            }

            return -1;

        }

        /// <summary>
        /// Keeps only ASCII letters and digits, letters upper-cased; accented letters and
        /// punctuation are dropped, and null gives an empty string.
        /// </summary>
        private static string _Somente_Alfanumericos(string sTexto)
        {

            StringBuilder objSb = new StringBuilder();

            string sTexto_Cp = sTexto ?? string.Empty;

            for (int iIndice = 0; iIndice < sTexto_Cp.Length; iIndice++)
            {

                char chCaracter = sTexto_Cp[iIndice];

                if ((chCaracter >= '0' && chCaracter <= '9') || (chCaracter >= 'A' && chCaracter <= 'Z') || (chCaracter >= 'a' && chCaracter <= 'z'))
                {
                    objSb.Append(char.ToUpperInvariant(chCaracter));
                }

            }

            return objSb.ToString();

        }

        /// <summary>
        /// Tira o CNPJ do fim do nome do titular (ICP-Brasil: "CN=Razão Social:12345678000195").
        /// </summary>
        private static string _Titular_Sem_CNPJ(string sNome, string sCNPJ)
        {

            // Null becomes empty and the name is trimmed before the colon search.
            sNome = (sNome ?? string.Empty).Trim();

            int iPosicao_Dois_Pontos = sNome.LastIndexOf(':');

            // Stripped only when the text after the last colon, cleaned, equals the CNPJ; a colon
            // at position 0 is left alone, so ":12345678000195" is returned whole.
            if (iPosicao_Dois_Pontos > 0 && string.IsNullOrEmpty(sCNPJ) == false && _Somente_Alfanumericos(sNome.Substring(iPosicao_Dois_Pontos + 1)) == sCNPJ)
            {
                return sNome.Substring(0, iPosicao_Dois_Pontos).Trim();
            }

            return sNome;

        }

        /// <summary>
        /// Null becomes empty; longer text is cut without any marker.
        /// </summary>
        private static string _Cortar(string sTexto, int iTamanho)
        {

            if (sTexto == null)
            {
                return string.Empty;
            }

            return sTexto.Length > iTamanho ? sTexto.Substring(0, iTamanho) : sTexto;

        }
        #endregion

        #region Classes públicas
        /// <summary>
        /// Cadeia pública do certificado: o do titular, o intermediário e o raiz, com os arquivos PEM.
        /// </summary>
        public class Cadeia_Publica
        {
            /// <summary>
            /// True when the last certificate in the list is self-signed.
            /// </summary>
            public bool Chega_Raiz { get; set; }

            /// <summary>
            /// Copy of the company certificate's client-authentication flag.
            /// </summary>
            public bool Autenticacao_Cliente { get; set; }

            public string Pem_Completo
            {
                // Built on each read from Certificados in list order: each PEM trimmed, joined
                // with CRLF, plus a final CRLF.
                get { return string.Join("\r\n", Certificados.Select(x => x.Pem.Trim())) + "\r\n"; }
            }

            /// <summary>
            /// In chain order, company first; Pem_Completo and Exportar_Cadeia rely on this order.
            /// </summary>
            public List<Certificado_Cadeia> Certificados { get; set; } = new List<Certificado_Cadeia>();

            /// <summary>
            /// Filled by _Montar_Cadeia; Ler_Arquivo copies it into Dados_Certificado.Avisos.
            /// </summary>
            public List<string> Avisos { get; set; } = new List<string>();
        }

        public class Certificado_Cadeia
        {
            /// <summary>
            /// Chilkat's expired flag, taken when the chain was built.
            /// </summary>
            public bool Vencido { get; set; }

            /// <summary>
            /// One of the three type constants; Exportar_Cadeia builds file names from it.
            /// </summary>
            public string Tipo { get; set; } = string.Empty;

            public string Titular { get; set; } = string.Empty;

            public string Emissor { get; set; } = string.Empty;

            /// <summary>
            /// DateTime.MinValue when Chilkat gave no date.
            /// </summary>
            public DateTime Validade_Fim { get; set; } = DateTime.MinValue;

            public string Pem { get; set; } = string.Empty;
        }

        /// <summary>
        /// Dados lidos do certificado informado.
        /// </summary>
        public class Dados_Certificado
        {
            /// <summary>
            /// Incluir refuses a certificate when this is false.
            /// </summary>
            public bool Tem_Chave_Privada { get; set; }

            /// <summary>
            /// 14 characters when found, otherwise empty; Incluir refuses an empty value.
            /// </summary>
            public string CNPJ { get; set; } = string.Empty;

            public string Titular { get; set; } = string.Empty;

            public string Emissor { get; set; } = string.Empty;

            public DateTime Validade_Inicio { get; set; } = DateTime.MinValue;

            public DateTime Validade_Fim { get; set; } = DateTime.MinValue;

            /// <summary>
            /// Upper-case thumbprint; Incluir uses it to find duplicates.
            /// </summary>
            public string Impressao_Digital { get; set; } = string.Empty;

            /// <summary>
            /// Chain warnings, or one line saying the chain could not be checked.
            /// </summary>
            public List<string> Avisos { get; set; } = new List<string>();
        }
        #endregion
    }
}
