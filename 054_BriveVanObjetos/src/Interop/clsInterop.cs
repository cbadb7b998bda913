/*
 * Runs queued interop request messages. Executar_Acao matches the message subject against fixed
 * strings and calls one command method, and each command reads its own kind of input from
 * Envio_Valor: a note key, a batch number, a list of title IDs, a complete XML, or the text of a
 * bank return file. Every command reports its outcome through Salvar_Retorno, which stores a reply
 * message under the request's ID_Mensagem. Invoice commands write XML into a work folder and then
 * move it into a transmitter inbox; SAT and NFC-e commands drive fiscal equipment or write data
 * files; NFS-e commands hand notes to city-specific builders; bank commands compute boleto fields,
 * write remittance files, or flatten return files into one delimited string. All commands share
 * the inherited mySessao and myConexao. Many of them save a failure reply and then rethrow, so the
 * caller gets both a stored reply and the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CALTARIX.NFe.Schemas;


using System.Windows.Forms;

using System.Data;
using EVRANO;
using EVRANO.Funcoes.Data;
using EVRANO.Funcoes;
using BriveVan.Objetos.NFe;
using CALTARIX.Exceptions;
using CALTARIX.SAT;
using CALTARIX.NFSe.SchemasV203;
using CALTARIX.NFe.Schemas.PL_008i_V3_10_NT_2019_001_v1_30;
using CALTARIX.Std.Extensions;
using System.Xml;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.IO;



namespace BriveVan.Objetos.Interop
{
  /// <summary>
  /// Command executor bound to the session and connection given to the base constructors. Every
  /// command below reads and writes through the inherited mySessao and myConexao, so commands run
  /// on one instance share that connection, including its open or closed state.
  /// </summary>
  public class clsInterop : ClasseBase
  {
    /// <summary>
    /// Cookie store attached to every request made by RequestWebService on this instance. Cookies
    /// set by one SOAP response are therefore sent with the next request made through the same
    /// object, but not through another instance.
    /// </summary>
    CookieContainer myCookies = new CookieContainer();

    #region Construtores e métodos iniciais da classe.

    /// <summary>
    /// Builds the executor from a connection string. The base class turns the string into the
    /// connection that every command uses.
    /// </summary>
    public clsInterop(clsSessao objSessao, string sString_Conexao)
      : base(objSessao, sString_Conexao)
    {

    }//fim do construtor inicial

    /// <summary>
    /// Builds the executor around a connection that already exists. Commands then share that
    /// connection, and any transaction open on it, with the code that created this object.
    /// </summary>
    public clsInterop(clsSessao objSessao, ConexaoSqlClient objConexao)
      : base(objSessao, objConexao)
    {

    }//fim do construtor inicial

    #region Métodos para salvar e carregar a mensagem.

    void Salvar()
    {

    }//fim do método salvar

    void Carregar()
    {

    }//fim do método carregar

    #endregion

    #endregion fim do construtores e métodos iniciais da classe.

    #region Métodos para executar os comandos.

    /// <summary>
    /// Método responsável por executar as ações de interop.
    /// </summary>
    /// <param name="objMensagem"></param>
    public void Executar_Acao(clsInterop_Mensagem objMensagem)
    {
      // Any exception thrown by a command leaves through the bare rethrow below, keeping its
      // original stack trace. Commands that want the requester to see a stored failure reply save
      // it themselves before rethrowing.
      try
      {
        // Subjects are compared with case-sensitive ordinal string equality, in the order written.
        // A subject that matches no branch falls through without any action and without a reply,
        // so the requester waits for an answer that never comes. Two remittance subjects and two
        // return subjects, with different numeric suffixes, are routed to the same pair of 400
        // handlers.
        if (objMensagem.Assunto == "GENERATE_NFE_200")
          this.Cmd_GENERATE_NFE_200(objMensagem);
        else if (objMensagem.Assunto == "GENERATE_NFE_310")
          this.Cmd_GENERATE_NFE_310(objMensagem);
        else if (objMensagem.Assunto == "GENERATE_NFE_400")
          this.Cmd_GENERATE_NFE_400(objMensagem);
        else if (objMensagem.Assunto == "GERA_XML_CCE")
        {
        }
        else if (objMensagem.Assunto == "CANCELAR_NFE_EVENTO")
        {
        }
        else if (objMensagem.Assunto == "GENERATE_NFSE_CHAPECO")
          this.Cmd_GENERATE_NFSE_CHAPECO(objMensagem);
        else if (objMensagem.Assunto == "GENERATE_NFSE_TIPLAN")
          this.Cmd_GENERATE_NFSE_TIPLAN(objMensagem);
        else if (objMensagem.Assunto == "GENERATE_NFSE_GINFES")
          this.Cmd_GENERATE_NFSE_GINFES(objMensagem);
        else if (objMensagem.Assunto == "GENERATE_NFSE_DSF")
          this.Cmd_GENERATE_NFSE_DSF(objMensagem);
        else if (objMensagem.Assunto == "GENERATE_NFSE_DSF_v203")
          this.Cmd_GENERATE_NFSE_V203(objMensagem);
        else if (objMensagem.Assunto == "GENERATE_NFSE_VINHEDO")
          this.Cmd_GENERATE_NFSE_VINHEDO(objMensagem);
        else if (objMensagem.Assunto == "CONSULTAR_NFSE_VINHEDO")
          this.Cmd_CONSULTAR_NFSE_VINHEDO(objMensagem);
        else if (objMensagem.Assunto == "GENERATE_NFSE_VALINHOS")
          this.Cmd_GENERATE_NFSE_VALINHOS(objMensagem);
        else if (objMensagem.Assunto == "CONSULTAR_NFSE_VALINHOS")
          this.Cmd_CONSULTAR_NFSE_VALINHOS(objMensagem);
        else if (objMensagem.Assunto == "CONSULTAR_NFSE_POR_RPS")
          this.Cmd_CONSULTAR_NFSE_POR_RPS(objMensagem);
        else if (objMensagem.Assunto == "CONSULTAR_NFSE_POR_LOTE")
          this.Cmd_CONSULTAR_NFSE_POR_LOTE(objMensagem);
        else if (objMensagem.Assunto == "CONSULTAR_SITUACAO_NFE")
          this.Cmd_CONSULTAR_SITUACAO_NFE_310(objMensagem);
        else if (objMensagem.Assunto == "IMPORTAR_XML")
          this.Cmd_IMPORTAR_XML(objMensagem);
        else if (objMensagem.Assunto == "IMPRIMIR_NFCE")
          this.Cmd_IMPRIMIR_NFCE(objMensagem);
        else if (objMensagem.Assunto == "IMPRIMIR_CANCELAMENTO_NFCE")
          this.Cmd_IMPRIMIR_CANCELAMENTO_NFCE(objMensagem);
        else if (objMensagem.Assunto == "EMITIR_SAT")
          this.Cmd_EMITIR_SAT(objMensagem);
        else if (objMensagem.Assunto == "EMITIR_SAT_NUVEM")
          this.Cmd_EMITIR_SAT_NUVEM(objMensagem);
        else if (objMensagem.Assunto == "CANCELAR_SAT")
          this.Cmd_CANCELAR_SAT(objMensagem);
        else if (objMensagem.Assunto == "CANCELAR_SAT_NUVEM")
          this.Cmd_CANCELAR_SAT_NUVEM(objMensagem);
        else if (objMensagem.Assunto == "IMPRESSORA_CFE")
          this.Cmd_VERIFICAR_IMPRESSORA_CFE(objMensagem);
        else if (objMensagem.Assunto == "IMPRIMIR_SAT")
          this.Cmd_IMPRIMIR_SAT(objMensagem);
        else if (objMensagem.Assunto == "ENVIAR_EMAIL_BOLETO_IXNEDEX")
          this.Cmd_ENVIAR_EMAIL_BOLETO_IXNEDEX(objMensagem);
        else if (objMensagem.Assunto == "SICOOB_BOLETO")
          this.Cmd_GERAR_SICOOB_BOLETO(objMensagem);
        else if (objMensagem.Assunto == "SICOOB_REMESSA_240")
          this.Cmd_GERAR_SICOOB_REMESSA_240(objMensagem);
        else if (objMensagem.Assunto == "SICOOB_RETORNO_240")
          this.Cmd_GERAR_SICOOB_RETORNO_240(objMensagem);
        else if (objMensagem.Assunto == "SICREDI_BOLETO")
          this.Cmd_GERAR_SICREDI_BOLETO(objMensagem);
        else if (objMensagem.Assunto == "SICREDI_REMESSA_240")
          this.Cmd_GERAR_SICREDI_REMESSA_240(objMensagem);
        else if (objMensagem.Assunto == "SICREDI_RETORNO_240")
          this.Cmd_GERAR_SICREDI_RETORNO_240(objMensagem);

        else if (objMensagem.Assunto == "DAYCOVAL_BOLETO")
          this.Cmd_GERAR_DAYCOVAL_BOLETO(objMensagem);
        else if (objMensagem.Assunto == "DAYCOVAL_REMESSA_400" || objMensagem.Assunto == "DAYCOVAL_REMESSA_240")
          this.Cmd_GERAR_DAYCOVAL_REMESSA_400(objMensagem);
        else if (objMensagem.Assunto == "DAYCOVAL_RETORNO_400" || objMensagem.Assunto == "DAYCOVAL_RETORNO_240")
          this.Cmd_GERAR_DAYCOVAL_RETORNO_400(objMensagem);
        else if (objMensagem.Assunto == "CAIXA_BOLETO")
          this.Cmd_GERAR_CAIXA_BOLETO(objMensagem);
        else if (objMensagem.Assunto == "CAIXA_REMESSA_240")
          this.Cmd_GERAR_CAIXA_REMESSA_240(objMensagem);
        else if (objMensagem.Assunto == "CAIXA_RETORNO_240")
          this.Cmd_GERAR_CAIXA_RETORNO_240(objMensagem);
        else if (objMensagem.Assunto == "SOFISA_BOLETO")
          this.Cmd_GERAR_SOFISA_BOLETO(objMensagem);
        else if (objMensagem.Assunto == "SOFISA_REMESSA_240")
          this.Cmd_GERAR_SOFISA_REMESSA_240(objMensagem);
        else if (objMensagem.Assunto == "SOFISA_RETORNO_240")
          this.Cmd_GERAR_SOFISA_RETORNO_240(objMensagem);

      }
      catch
      {
        // Rethrows without wrapping, so the caller sees exactly the exception the command raised.
        throw;
      }
    }//fim do método executar ação.

    #region Métodos para salvar o retorno da mensagem.

    /// <summary>
    /// Salva a mensagem de retorno de uma mensagem já enviada.
    /// </summary>
    /// <param name="objMensagem_Origem"></param>
    public static void Salvar_Retorno(clsInterop_Mensagem objMensagem_Origem, bool bSucesso, string sMensagem_Retorno)
    {
      // Builds a new reply message instead of editing the request. It uses a new session for the
      // requesting user and the request's own connection.
      clsSessao objSessao;
      clsInterop_Mensagem objMensagem;

      objSessao = new clsSessao(objMensagem_Origem.Usuario_Requisitante);
      // The reply session gets the fixed ID "0" rather than the id of the session that ran the
      // command.
      objSessao.ID = "0";
      objMensagem = new clsInterop_Mensagem(objSessao, objMensagem_Origem.Conexao);
      // Copying ID_Mensagem and Assunto is what links the reply to its request; the requester
      // finds the answer by the same message ID.
      objMensagem.ID_Mensagem = objMensagem_Origem.ID_Mensagem;
      objMensagem.Assunto = objMensagem_Origem.Assunto;
      objMensagem.Retorno_Nome = string.Empty;
      // The whole result goes into Retorno_Valor, with Retorno_Nome left empty. Depending on the
      // command this is a status sentence, the key of an imported note, a remittance output, or a
      // '#'/'|' delimited payload.
      objMensagem.Retorno_Valor = sMensagem_Retorno;
      objMensagem.Tipo_Mensagem = clsInterop_Mensagem.eInterop_Mensagem_Tipo.Resposta;
      // Records the file path of the assembly that is executing this code as the module that
      // produced the reply.
      objMensagem.Nome_Modulo_Interop = System.Reflection.Assembly.GetExecutingAssembly().Location;
      objMensagem.Usuario_Requisitante = objMensagem_Origem.Usuario_Requisitante;
      objMensagem.Sucesso = bSucesso;
      // Persists at once. A command that calls this several times, as the remittance commands do
      // once per branch group, stores several replies under the same ID_Mensagem.
      objMensagem.Salvar();

    }//fim do método salvar retorno.

    /// <summary>
    /// Assina uma lista de XML informando o caminho do certificado do mesmo.
    /// </summary>
    /// <param name="sCaminho"></param>
    /// <returns></returns>
    private bool Assinar_XML(string sCaminho, string sArquivo_XML_Entrada, string sArquivo_XML_Saida, string sURI, string sNome_Certificado)
    {
      // Makes sure the folder ends in a backslash before file names are appended. For example
      // "C:\xml" becomes "C:\xml\", and the input is then read from "C:\xml\" followed by the file
      // name.
      if (Texto.Pegar_Direita(sCaminho, 1) != "\\") sCaminho = string.Format("{0}\\", sCaminho);
      // Fails with a descriptive exception naming the file and folder when the input is absent,
      // rather than letting the reader throw a bare file error.
      if (File.Exists(string.Format("{0}{1}", sCaminho, sArquivo_XML_Entrada)) == false)
        throw new Exception(string.Format("O arquivo {0} não foi encontrado no caminho {1}", sArquivo_XML_Entrada, sCaminho));

      // Reads the whole file into memory. The reader is closed before anything is written, which
      // is needed when input and output names are the same and the signed result overwrites the
      // source.
      StreamReader objStreamReader = File.OpenText(string.Format("{0}{1}", sCaminho, sArquivo_XML_Entrada));

      string sConteudo_Original = objStreamReader.ReadToEnd();

      objStreamReader.Close();

      EVRANO.Assinatura_Digital obj_SignedXML = new EVRANO.Assinatura_Digital();
      // The empty certificate created here is replaced at once by the one found by name in
      // sNome_Certificado.
      X509Certificate2 cert = new X509Certificate2();
      cert = EVRANO.Certificado_Digital.Buscar_Por_Nome(sNome_Certificado);

      // Assinar returns 0 on success. Any other value leaves the output file untouched and makes
      // this method return false. sURI names the element to sign.
      if (obj_SignedXML.Assinar(sConteudo_Original, sURI, cert) == 0)
      {
        // Vetoriza e salva o arquivo
        StreamWriter objStreamWriter = File.CreateText(string.Format("{0}{1}", sCaminho, sArquivo_XML_Saida));
        // Writes the signed text from XMLStringAssinado. File.CreateText truncates an existing
        // file, so when input and output names match, the unsigned original is replaced.
        objStreamWriter.Write(obj_SignedXML.XMLStringAssinado);
        objStreamWriter.Close();
        return true;
      }
      else
      {
        return false;
      }
    }//fim do método assinar xml





    #endregion fim do métodos para salvar o retorno da mensagem.

    #region Métodos para cada comando

    #region Cmd_NFE

    /// <summary>
    /// Comando responsável por gerar XML de NFe.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_GENERATE_NFE_200(clsInterop_Mensagem objMensagem)
    {
      // Flow: load the note by the key in Envio_Valor, pick folders from branch parameters, fill
      // the dataset and access key, write the XML, import it, sign it locally or leave signing to
      // the transmitter, move it into the transmitter inbox, then confirm. Every failed step saves
      // its own failure reply and stops there.
      bool bUninfe;
      string sPath_Uninfe = string.Empty;
      string sCaminho_Sign = string.Empty;
      string sPath = string.Empty;
      bool bAssinado = false;
      string sRetorno;

      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);

      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
      // Carregar returns false when no note has this key, which leads to the "not found" reply at
      // the end.
      if (objNota_Fiscal.Carregar() == true)
      {
        //Verifica se o transmissor é o uninfe.
        if (clsParametro.Pegar(myConexao, "NFE_TRANSMISSOR", objNota_Fiscal.Filial).Valor == "UNINFE")
        {
          bUninfe = true;
          sPath_Uninfe = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;
          if (Texto.Pegar_Direita(sPath_Uninfe, 1) != "\\") sPath_Uninfe = string.Format("{0}\\", sPath_Uninfe);
          // A sign parameter of "1" means the transmitter signs the file, so the unsigned XML goes
          // to "Envio\". Any other value means it is signed here and goes to "Envio\Assinado\".
          if (clsParametro.Pegar(myConexao, "NFE_UNINFE_SIGN").Valor == "1")
            sCaminho_Sign = "Envio\\";
          else
            sCaminho_Sign = "Envio\\Assinado\\";
          // Work subfolder under the transmitter root where the XML is first written and signed
          // before the move.
          sPath = string.Format("{0}ValnoTra\\", sPath_Uninfe);
        }
        else
        {
          // Any other transmitter: the XML is written to NFE_SEND_PATH and stays there for
          // external transmission. No move happens later because bUninfe stays false.
          sPath_Uninfe = string.Empty;
          sCaminho_Sign = string.Empty;
          sPath = clsParametro.Pegar(myConexao, "NFE_SEND_PATH", objNota_Fiscal.Filial).Valor;
          bUninfe = false;
        }
        clsNFe objNfe = new clsNFe(mySessao, myConexao);
        //Gera o dataset da NF-e.
        pl_006s.NewDataSet objDataSet;
        clsChave_Acesso objChave;
        // The dataset and the access key come back through out parameters. Chave_Acesso names
        // every file for this note, as "<key>-nfe.xml".
        if (objNfe.Gerar_Dataset_NFe_v200_pl_006s(objNota_Fiscal, out objDataSet, out objChave) == true)
        {
          if (objNfe.Gerar_XML_v200_pl_006s(objDataSet, sPath, string.Format("{0}-nfe.xml", objChave.Chave_Acesso)) == true)
          {
            // The XML is stored in the database right after it is written and before signing, so
            // the imported copy is the unsigned one produced by the generator.
            objNota_Fiscal.Importar_XML_NFe_Enviado(sPath, string.Format("{0}-nfe.xml", objChave.Chave_Acesso));
            // This reads the sign parameter for the note's branch. "1" skips local signing and
            // treats the file as ready to move.
            if (clsParametro.Pegar(myConexao, "NFE_UNINFE_SIGN", objNota_Fiscal.Filial).Valor == "1")
            {
              bAssinado = true;
            }
            else
            {
              string sCert = clsParametro.Pegar(myConexao, "NFE_CERT_NAME", objNota_Fiscal.Filial).Valor;
              // Signs the infNFe element with the certificate named in NFE_CERT_NAME. Input and
              // output names are the same, so the signed file replaces the generated one in place.
              bAssinado = Assinatura_Digital.Assinar_XML(sPath, string.Format("{0}-nfe.xml", objChave.Chave_Acesso), string.Format("{0}-nfe.xml", objChave.Chave_Acesso), "infNFe", sCert);
            }
            if (bAssinado == true)
            {
              if (bUninfe == true)
              {
                try
                {
                  // File.Move throws when the destination already exists, so any earlier inbox
                  // file for the same key is deleted first. Errors here, such as a missing file,
                  // are ignored.
                  File.Delete(string.Format("{0}{1}{2}{3}", sPath_Uninfe, sCaminho_Sign, objChave.Chave_Acesso, "-nfe.xml"));
                }
                catch { }
                // This move is not wrapped in a try. If it fails, the exception leaves the command
                // and no reply is saved.
                File.Move(string.Format("{0}{1}{2}", sPath, objChave.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sPath_Uninfe, sCaminho_Sign, objChave.Chave_Acesso, "-nfe.xml"));
                try
                {
                  // After a successful move the source is already gone, so this delete normally
                  // finds nothing; errors are ignored.
                  File.Delete(string.Format("{0}{1}{2}", sPath, objChave.Chave_Acesso, "-nfe.xml"));
                }
                catch { }
                // Status text for the transmitter path. It is written to the note and returned as
                // the reply.
                sRetorno = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";
              }
              else
              {
                // Status text for the external path, where the file stays in NFE_SEND_PATH waiting
                // for transmission.
                sRetorno = "XML da NF-e gerado e assinado com sucesso. Aguardando transmissão através do software emissor gratuito do fisco e posterior retorno ao ValnoTra.";
              }
              // Generation is confirmed on the note only after the file is in its final place. The
              // same text becomes the success reply.
              objNota_Fiscal.Confirmar_Geracao_NFe(objChave, sRetorno);
              Salvar_Retorno(objMensagem, true, sRetorno);
            }
            else
            {
              // A signing failure is recorded on the note itself as well as in the failure reply,
              // so the note's status shows why generation stopped.
              objNota_Fiscal.Atualizar_Situação_NFe("Não foi possível assinar digitalmente o XML. Verifique se o certificado digital está funcionando corretamente e tente gerar a NF-e novamente.");
              Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL ASSINAR O XML. VERIFIQUE SE O CERTIFICADO ESTÁ OK!");
            }
          }
          else
          {
            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
          }
        }
        else
        {
          Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do método cmd_gerar_xml_nfe.
    #endregion



    #region Cmd_IMPORTAR_XML

    /// <summary>
    /// Comando responsável por importar um XML completo da NF-e.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_IMPORTAR_XML(clsInterop_Mensagem objMensagem)
    {
      // Envio_Valor holds the complete XML text, not a key. On success the reply carries the key
      // of the note that the import created.
      string sPKey_Nota;
      string sVersao = string.Empty;

      //Verifica a versão do XML.
      sVersao = CALTARIX.NFe.Schemas.Util.Pegar_Versao_XML(objMensagem.Envio_Valor);
      if (string.IsNullOrWhiteSpace(sVersao) == false)
      {
        // Only the first character of the version is used. For example "3.10" becomes "3" and goes
        // to the 3.xx importer, and "4.00" becomes "4". A version starting with any other
        // character matches no branch, and no reply is saved.
        sVersao = sVersao.Substring(0, 1);
        if (sVersao == "2")
        {
          try
          {
            // Each import runs in its own transaction. The success reply is saved before the
            // commit. On any exception the import is rolled back and the exception message becomes
            // a failure reply, so nothing propagates to the dispatcher.
            myConexao.Transacao_Begin();
            clsImportar_XML.Importar_XML_200(myConexao, objMensagem.Envio_Valor, out sPKey_Nota, clsImportar_XML.eEscopo_Importacao.XML_Completo);
            Salvar_Retorno(objMensagem, true, sPKey_Nota);
            myConexao.Transacao_Commit(false);
          }
          catch (Exception ex)
          {
            myConexao.Transacao_Rollback();
            Salvar_Retorno(objMensagem, false, ex.Message);
          }
        }
        else
        if (sVersao == "3")
        {
          try
          {
            myConexao.Transacao_Begin();
            // Same transaction pattern, calling the 3.xx importer with the same full-XML scope.
            clsImportar_XML.Importar_XML_300(myConexao, objMensagem.Envio_Valor, out sPKey_Nota, clsImportar_XML.eEscopo_Importacao.XML_Completo);
            Salvar_Retorno(objMensagem, true, sPKey_Nota);
            myConexao.Transacao_Commit(false);
          }
          catch (Exception ex)
          {
            myConexao.Transacao_Rollback();
            Salvar_Retorno(objMensagem, false, ex.Message);
          }
        }
        else
        if (sVersao == "4")
        {
          try
          {
            myConexao.Transacao_Begin();
            // Same transaction pattern, calling the 4.00 importer with the same full-XML scope.
            clsImportar_XML.Importar_XML_400(myConexao, objMensagem.Envio_Valor, out sPKey_Nota, clsImportar_XML.eEscopo_Importacao.XML_Completo);
            Salvar_Retorno(objMensagem, true, sPKey_Nota);
            myConexao.Transacao_Commit(false);
          }
          catch (Exception ex)
          {
            myConexao.Transacao_Rollback();
            Salvar_Retorno(objMensagem, false, ex.Message);
          }
        }
      }
      else
      {
        // Reached when the version reader returns null, empty or whitespace, meaning the text does
        // not carry a version it could read.
        Salvar_Retorno(objMensagem, false, "Arquivo Inválido. Não foi possível determinar a versão do XML");
      }
    }//fim do método cmd_importar_xml
    #endregion

    #region Cmd_GENERATE_NFE_310

    /// <summary>
    /// Comando responsável por gerar XML de NFe versão 3.10.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_GENERATE_NFE_310(clsInterop_Mensagem objMensagem)
    {
      // Unlike the 2.00 command, this one always uses the transmitter folder tree and never signs
      // locally. The XML is written to the work subfolder as "<key>-nfe.xml", imported, then moved
      // into "Envio\" under the same root.
      string sPath_EnvDPEC = string.Empty;
      string sCaminho_Sign = string.Empty;
      string sPath_UFPath = string.Empty;
      string sPath = string.Empty;
      string sRetorno = string.Empty;
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
      if (objNota_Fiscal.Carregar() == true)
      {
        sPath = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;
        // Makes sure the root ends in a backslash, so "D:\tx" plus the inbox subfolder gives
        // "D:\tx\Envio\".
        if (Texto.Pegar_Direita(sPath, 1) != "\\") sPath = string.Format("{0}\\", sPath);
        sPath_UFPath = sPath;
        sCaminho_Sign = "Envio\\";
        sPath_EnvDPEC = string.Format("{0}ValnoTra\\", sPath);
        // Folder creation errors are swallowed. If the folder still does not exist, the XML write
        // below fails instead, which leads to the "could not generate" reply.
        if (!Directory.Exists(sPath_EnvDPEC))
        {
          try
          {
            Directory.CreateDirectory(sPath_EnvDPEC);
          }
          catch
          {
          }
        }
        clsNFe objNfe = new clsNFe(mySessao, myConexao);
        //Gera o dataset da NF-e.
        pl_008h2.NewDataSet objDataSet;
        clsChave_Acesso objChave;
        if (objNfe.Gerar_Dataset_NFe_v310_pl_008h2(objNota_Fiscal, out objDataSet, out objChave) == true)
        {
          // The dataset is passed by ref together with the full target path. A false result leads
          // to the "could not generate" reply.
          if (objNfe.Gerar_XML_v310_pl_008h2(ref objDataSet, string.Format("{0}{1}{2}", sPath_EnvDPEC, objChave.Chave_Acesso, "-nfe.xml")) == true)
          {
            //Importar o XML para o banco de dados.
            objNota_Fiscal.Importar_XML_NFe_Enviado(sPath_EnvDPEC, string.Format("{0}-nfe.xml", objChave.Chave_Acesso));
            try
            {
              // Clears any inbox file already present for this key, because File.Move refuses to
              // overwrite.
              File.Delete(string.Format("{0}{1}{2}{3}", sPath_UFPath, sCaminho_Sign, objChave.Chave_Acesso, "-nfe.xml"));
            }
            catch { }
            try
            {
              // The move, the confirmation and the success reply share one try, so the note is
              // confirmed only when the move succeeds. A failed move produces a failure reply that
              // quotes both paths and the exception text.
              File.Move(string.Format("{0}{1}{2}", sPath_EnvDPEC, objChave.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sPath_UFPath, sCaminho_Sign, objChave.Chave_Acesso, "-nfe.xml"));
              sRetorno = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";
              objNota_Fiscal.Confirmar_Geracao_NFe(objChave, sRetorno);
              Salvar_Retorno(objMensagem, true, sRetorno);
            }
            catch (Exception ex)
            {
              Salvar_Retorno(objMensagem, false, String.Format("FALHA! NÃO FOI POSSÍVEL O XML DE {0} PARA {1}. ERRO: {2}", string.Format("{0}{1}{2}", sPath_EnvDPEC, objChave.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sPath_UFPath, sCaminho_Sign, objChave.Chave_Acesso, "-nfe.xml"), ex.Message));
            }
            try
            {
              // Removes the work-folder copy if the move left it behind. After a successful move
              // there is nothing to delete, and errors are ignored.
              File.Delete(string.Format("{0}{1}{2}", sPath_EnvDPEC, objChave.Chave_Acesso, "-nfe.xml"));
            }
            catch { }
          }
          else
          {
            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
          }
        }
        else
        {
          Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do método cmd_gerar_xml_nfe.
    #endregion

    #region Cmd_GENERATE_NFE_400

    /// <summary>
    /// Comando responsável por gerar XML de NFe versão 4.00.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_GENERATE_NFE_400(clsInterop_Mensagem objMensagem)
    {
      // Same steps as the 3.10 command, using the 4.00 schema dataset and generator. Paths are
      // built by concatenation instead of string.Format, but they resolve to the same folder and
      // file names.
      string sPath_EnvDPEC = string.Empty;
      string sCaminho_Sign = string.Empty;
      string sPath_UFPath = string.Empty;
      string sPath = string.Empty;
      string sRetorno = string.Empty;
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
      if (objNota_Fiscal.Carregar() == true)
      {
        sPath = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;
        // Without this, "D:\tx" plus "ValnoTra\" would yield "D:\txValnoTra\", so the trailing
        // backslash is added first.
        if (Texto.Pegar_Direita(sPath, 1) != "\\")
          sPath = sPath + "\\";
        sPath_UFPath = sPath;
        sCaminho_Sign = "Envio\\";
        sPath_EnvDPEC = sPath + "ValnoTra\\";
        if (!Directory.Exists(sPath_EnvDPEC))
        {
          try
          {
            Directory.CreateDirectory(sPath_EnvDPEC);
          }
          catch
          {
          }
        }
        clsNFe objNfe = new clsNFe(mySessao, myConexao);
        //Gera o dataset da NF-e.
        CALTARIX.NFe.Schemas.PL_009c_V4_00_NT_2020_006_v1_20.NewDataSet objDataSet;
        clsChave_Acesso objChave;
        if (objNfe.Gerar_Dataset_NFe_v400_pl_009c_V4_00_NT_2020_006_v1_20(objNota_Fiscal, out objDataSet, out objChave) == true)
        {
          // The full work-folder path of "<key>-nfe.xml" is passed. A false result produces the
          // "could not generate" reply and nothing is imported.
          if (objNfe.Gerar_XML_v400_pl_009c_V4_00_NT_2020_006_v1_20(ref objDataSet, sPath_EnvDPEC + objChave.Chave_Acesso + "-nfe.xml") == true)
          {
            //Importar o XML para o banco de dados.
            objNota_Fiscal.Importar_XML_NFe_Enviado(sPath_EnvDPEC, objChave.Chave_Acesso + "-nfe.xml");
            try
            {
              File.Delete(sPath_UFPath + sCaminho_Sign + objChave.Chave_Acesso + "-nfe.xml");
            }
            catch { }
            try
            {
              // Moves into the inbox. Confirmation and the success reply follow only when the move
              // does not throw.
              File.Move(sPath_EnvDPEC + objChave.Chave_Acesso + "-nfe.xml", sPath_UFPath + sCaminho_Sign + objChave.Chave_Acesso + "-nfe.xml");
              sRetorno = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde...";
              objNota_Fiscal.Confirmar_Geracao_NFe(objChave, sRetorno);
              Salvar_Retorno(objMensagem, true, sRetorno);
            }
            catch (Exception ex)
            {
              Salvar_Retorno(objMensagem, false, String.Format("FALHA! NÃO FOI POSSÍVEL O XML DE {0} PARA {1}. ERRO: {2}", string.Format("{0}{1}{2}", sPath_EnvDPEC, objChave.Chave_Acesso, "-nfe.xml"), string.Format("{0}{1}{2}{3}", sPath_UFPath, sCaminho_Sign, objChave.Chave_Acesso, "-nfe.xml"), ex.Message));
            }
            try
            {
              // Cleans up a work-folder copy left behind by a failed move; it is a no-op after a
              // successful one.
              File.Delete(sPath_EnvDPEC + objChave.Chave_Acesso + "-nfe.xml");
            }
            catch { }
          }
          else
          {
            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
          }
        }
        else
        {
          Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!");
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do método cmd_gerar_xml_nfe 400.
    #endregion

    #region Cmd_CONSULTAR_SITUACAO_NFE_310

    /// <summary>
    /// Comando responsável por consultar a situação da NF-e.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_CONSULTAR_SITUACAO_NFE_310(clsInterop_Mensagem objMensagem)
    {
      // Builds a status-query XML for the note in the work folder, moves it into the transmitter
      // inbox, and marks the note as waiting for the query. The answer arrives later, outside this
      // method.
      string sPath_EnvDPEC = string.Empty;
      string sCaminho_Sign = string.Empty;
      string sPath_UFPath = string.Empty;
      string sPath = string.Empty;
      string sRetorno = string.Empty;
      string sArquivo_XML = string.Empty;
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);

      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
      if (objNota_Fiscal.Carregar() == true)
      {
        sPath = clsParametro.Pegar(myConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial).Valor;
        if (Texto.Pegar_Direita(sPath, 1) != "\\") sPath = string.Format("{0}\\", sPath);
        sPath_UFPath = sPath;
        sCaminho_Sign = "Envio\\";
        sPath_EnvDPEC = string.Format("{0}ValnoTra\\", sPath);
        if (!Directory.Exists(sPath_EnvDPEC))
        {
          try
          {
            Directory.CreateDirectory(sPath_EnvDPEC);
          }
          catch
          {
          }
        }
        clsNFe objNfe = new clsNFe(mySessao, myConexao);
        //Gera o XML de consulta da NF-e.
        if (objNfe.Gerar_XML_Consulta_Situacao_v310(objNota_Fiscal, sPath_EnvDPEC, out sArquivo_XML) == true)
        {
          // Each file step sits in its own try with an empty catch, so a failed delete or move
          // does not stop the status update and success reply below.
          try
          {
            File.Delete(string.Format("{0}{1}{2}", sPath_UFPath, sCaminho_Sign, sArquivo_XML));
          }
          catch { }
          try
          {
            File.Move(string.Format("{0}{1}", sPath_EnvDPEC, sArquivo_XML), string.Format("{0}{1}{2}", sPath_UFPath, sCaminho_Sign, sArquivo_XML));
          }
          catch { }
          try
          {
            File.Delete(string.Format("{0}{1}", sPath_EnvDPEC, sArquivo_XML));
          }
          catch { }
          sRetorno = "Pedido de Consulta em processamento, aguarde...";
          // The note's status text and the reply text are the same string.
          objNota_Fiscal.Atualizar_Situação_NFe(sRetorno);
          Salvar_Retorno(objMensagem, true, sRetorno);
        }
        else
        {
          Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML!");
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do método cmd_consultar_situação_nfe.
    #endregion

    #region Cmd_NFCE

    /// <summary>
    /// Comando para emissão de NFC-e via impressora térmica.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_IMPRIMIR_NFCE(clsInterop_Mensagem objMensagem)
    {
      // iRetorno holds the code of the most recent printer call. The open call must return exactly
      // 0, while the print call counts as success at any value of 0 or more. A negative print code
      // is quoted in the failure reply.
      int iRetorno = 0;
      if (objMensagem == null)
      {
        Salvar_Retorno(null, false, "ERRO: OBJETO DE MENSAGEM É NULO.");
      }//fim do teste para verificar se o objeto é nulo
      else
      {
        try
        {
          clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
          string sXML_NFCe;
          objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
          // Prints the stored authorized XML for the note key. When it cannot be read, a failure
          // reply is saved and the printer is never opened.
          if (objNota_Fiscal.Pegar_XML_NFe_Autorizado(out sXML_NFCe) == true)
          {
            // Fixed printer settings: model "i9", connection type 1 over "USB", no advance after
            // the logo, and display flag 0, all passed unchanged to the printer library.
            string sModelo = "i9";
            int iConexao = 1;
            string sConexao = "USB";
            int iAvanco_Pos_Logo = 0;
            int iMostrar = 0;

            // Opening must succeed before anything is sent; a nonzero result skips printing and is
            // quoted in the failure reply.
            iRetorno = EVRANO.SAT.Elgin.E1_Impressora01.AbreConexaoImpressora(iConexao, sModelo, sConexao, iMostrar);

            if (iRetorno == 0)
            {
              // The authorized XML goes to the printer with the fixed literal arguments shown,
              // followed by the advance-after-logo value.
              iRetorno = EVRANO.SAT.Elgin.E1_Impressora01.ImprimeXMLNFCe(sXML_NFCe, 1, "0123456789", iAvanco_Pos_Logo);
              if (iRetorno >= 0)
              {
                // After a successful print the paper advances by 5 and a cut of type 3 is issued,
                // both before the connection is closed.
                EVRANO.SAT.Elgin.E1_Impressora01.AvancaPapel(5);
                EVRANO.SAT.Elgin.E1_Impressora01.Corte(3);
              }
              // Closes the printer connection whether the print succeeded or not, as long as the
              // open call succeeded.
              EVRANO.SAT.Elgin.E1_Impressora01.FechaConexaoImpressora();
              if (iRetorno >= 0)
                Salvar_Retorno(objMensagem, true, "NFCE IMPRESSA COM SUCESSO!");
              else
                Salvar_Retorno(objMensagem, false, String.Format("FALHA AO IMPRIMIR NFCE! CÓDIGO DE ERRO: {0}", iRetorno.ToString()));
            }
            else
            {
              Salvar_Retorno(objMensagem, false, String.Format("FALHA AO IMPRIMIR NFCE! CÓDIGO DE ERRO: {0}", iRetorno.ToString()));
            }
          }
          else
          {
            Salvar_Retorno(objMensagem, false, "ERRO AO OBTER XML DA NFC-E AUTORIZADA.");
          }
        }
        catch (Exception ex)
        {
          // Any exception while loading or printing becomes a failure reply with the exception
          // text instead of propagating to the dispatcher.
          Salvar_Retorno(objMensagem, false, "EXCEÇÃO AO IMPRIMIR NFCE:: " + ex.Message);
        }
      }
    }//fim do comando cmd_imprimir nfce

    /// <summary>
    /// Same sequence as the NFC-e print, using the cancellation printing call on the same
    /// authorized XML for the note key.
    /// </summary>
    private void Cmd_IMPRIMIR_CANCELAMENTO_NFCE(clsInterop_Mensagem objMensagem)
    {
      int iRetorno = 0;
      if (objMensagem == null)
      {
        Salvar_Retorno(null, false, "ERRO: OBJETO DE MENSAGEM É NULO.");
      }//fim do teste para verificar se o objeto é nulo
      else
      {
        try
        {
          clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
          string sXML_NFCe;
          objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
          if (objNota_Fiscal.Pegar_XML_NFe_Autorizado(out sXML_NFCe) == true)
          {
            string sModelo = "i9";
            int iConexao = 1;
            string sConexao = "USB";
            int iAvanco_Pos_Logo = 0;
            int iMostrar = 0;

            iRetorno = EVRANO.SAT.Elgin.E1_Impressora01.AbreConexaoImpressora(iConexao, sModelo, sConexao, iMostrar);

            if (iRetorno == 0)
            {
              // Cancellation print call. Its result follows the same rule: 0 or more is success,
              // and a negative value is quoted in the reply.
              iRetorno = EVRANO.SAT.Elgin.E1_Impressora01.ImprimeXMLCancelamentoNFCe(sXML_NFCe, 1, "0123456789", iAvanco_Pos_Logo);
              if (iRetorno >= 0)
              {
                EVRANO.SAT.Elgin.E1_Impressora01.AvancaPapel(5);
                EVRANO.SAT.Elgin.E1_Impressora01.Corte(3);
              }
              EVRANO.SAT.Elgin.E1_Impressora01.FechaConexaoImpressora();
              if (iRetorno >= 0)
                Salvar_Retorno(objMensagem, true, "NFCE DE CANCELAMENTO IMPRESSA COM SUCESSO!");
              else
                Salvar_Retorno(objMensagem, false, String.Format("FALHA AO CANCELAMENTO IMPRIMIR NFCE! CÓDIGO DE ERRO: {0}", iRetorno.ToString()));
            }
            else
            {
              Salvar_Retorno(objMensagem, false, String.Format("FALHA AO CANCELAMENTO IMPRIMIR NFCE! CÓDIGO DE ERRO: {0}", iRetorno.ToString()));
            }
          }
          else
          {
            Salvar_Retorno(objMensagem, false, "ERRO AO OBTER XML DA NFC-E AUTORIZADA.");
          }
        }
        catch (Exception ex)
        {
          Salvar_Retorno(objMensagem, false, "EXCEÇÃO AO IMPRIMIR NFCE:: " + ex.Message);
        }
      }
    }//fim do comando cmd_imprimir NFCE de cancelamento
    #endregion

    #region Cmd_SAT

    /// <summary>
    /// Reprints a SAT receipt. The authorized XML is written to one fixed file, overwritten on
    /// every call, and the SAT object prints from that file. When the XML cannot be read, nothing
    /// is printed and no reply is saved.
    /// </summary>
    private void Cmd_IMPRIMIR_SAT(clsInterop_Mensagem objMensagem)
    {
      EVRANO.SAT.Elgin.clsSAT objSAT = new EVRANO.SAT.Elgin.clsSAT();

      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
      string sXML_NFCe = "";
      if (objNota_Fiscal.Pegar_XML_NFe_Autorizado(out sXML_NFCe))
      {
        // File.CreateText truncates the fixed file, and WriteLine adds a line break after the XML.
        System.IO.StreamWriter wrtXMLSAT = System.IO.File.CreateText("C:\\Sat\\ReImpSat\\00001.xml");
        wrtXMLSAT.WriteLine(sXML_NFCe);
        wrtXMLSAT.Close();
        // The SAT object is given the server's database name before printing.
        objSAT.BancoDeDados = myConexao.Pegar_Nome_Banco_Dados_Servidor();
        objSAT.ImprimirSat("C:\\Sat\\ReImpSat\\00001.xml");
        Salvar_Retorno(objMensagem, true, @"SAT REIMPRESSO");
      }
    }//fim do método cmd imprimir sat

    /// <summary>
    /// Cancels a SAT sale for the note key in Envio_Valor, choosing the canceller by the equipment
    /// model of the note's fiscal series.
    /// </summary>
    private void Cmd_CANCELAR_SAT(clsInterop_Mensagem objMensagem)
    {
      Exception erro;

      BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();

      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);

      BriveVan.Objetos.SAT.ClsSatElgin objElgin = new BriveVan.Objetos.SAT.ClsSatElgin();

      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

      if (objNota_Fiscal.Carregar() == true)
      {

        // The literal tested selects the model-specific canceller, which also receives the model
        // text and the database name. Any other model goes through the generic SAT object.
        if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
        {
          // erro is an out parameter filled by the canceller. Its Message is quoted in the failure
          // reply.
          if (objElgin.Cancelar_Sat_Elgin(objNota_Fiscal, out erro, objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT, objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor()))
          {
            Salvar_Retorno(objMensagem, true, "SAT CANCELADO");
          }
          else
          {
            Salvar_Retorno(objMensagem, false, String.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", erro.Message));
          }
        }
        else
        {
          if (objSAT.CANCELAR_SAT(objNota_Fiscal, out erro))
          {
            Salvar_Retorno(objMensagem, true, "SAT CANCELADO");
          }
          else
          {
            Salvar_Retorno(objMensagem, false, String.Format("FALHA! O SAT NÃO FOI CANCELADO: {0}", erro.Message));
          }
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
      // The note's connection is closed on every path, including "not found", after the reply has
      // been saved.
      objNota_Fiscal.Conexao.Fechar();
      objNota_Fiscal = null;
      objSAT = null;
    }//fim do método cmd cancelar sat 

    /// <summary>
    /// Handles one equipment model on one named database only. For that pair it writes the
    /// cancellation data file through Gera_Arquivo_Dados_SAT with Cancelar set to true, saves a
    /// success reply, and closes the connection before the early return. Every other combination
    /// saves a failure reply.
    /// </summary>
    private void Cmd_CANCELAR_SAT_NUVEM(clsInterop_Mensagem objMensagem)
    {
      BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();

      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      BriveVan.Objetos.SAT.ClsSatElgin objElgin = new BriveVan.Objetos.SAT.ClsSatElgin();
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

      if (objNota_Fiscal.Carregar() == true)
      {
        if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
        {
          if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARLATOR")
          {

            // Cancelar true gives the data file its cancellation suffix and passes 1 to the stored
            // procedure.
            Gera_Arquivo_Dados_SAT(objNota_Fiscal, true);
            Salvar_Retorno(objMensagem, true, String.Format("XML DE CANCELAMENTO EMITIDO EM C:\\SAT"));
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;
            return;
          }
          else
          {
            Salvar_Retorno(objMensagem, false, String.Format("FALHA! O SAT NÃO FOI CANCELADO:"));
          }
        }
        else
        {
          Salvar_Retorno(objMensagem, false, String.Format("FALHA! O SAT NÃO FOI CANCELADO:"));
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
      // Reached on every path except the early return above, which closes the connection itself.
      objNota_Fiscal.Conexao.Fechar();
      objNota_Fiscal = null;
      objSAT = null;
    }//fim do método cmd cancelar sat 

    /// <summary>
    /// Emits a SAT sale for the note key. The model-specific path receives the model text and the
    /// database name and returns the SAT key through sChaveSat; the generic path also receives the
    /// request message.
    /// </summary>
    public void Cmd_EMITIR_SAT(clsInterop_Mensagem objMensagem)
    {
      Exception erro;

      BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();

      BriveVan.Objetos.SAT.ClsSatElgin objElgin = new BriveVan.Objetos.SAT.ClsSatElgin();
      string sChaveSat = "";
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

      if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
      {
      }

      if (objNota_Fiscal.Carregar() == true)
      {
        if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
        {
          // Any failure in the model-specific emitter is reported through erro, whose Message goes
          // into the failure reply.
          if (objElgin.Gerar_SAT_ELGIN(objNota_Fiscal, out erro, objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT, objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor(), out sChaveSat))
          {
            Salvar_Retorno(objMensagem, true, "SAT EMITIDO");
          }
          else
          {
            Salvar_Retorno(objMensagem, false, String.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", erro.Message));
          }
        }
        else
        {
          // The generic emitter receives the whole message as well as the note, so it can read
          // more than the key.
          if (objSAT.Gerar_SAT(objNota_Fiscal, objMensagem, out erro))
          {
            Salvar_Retorno(objMensagem, true, "SAT EMITIDO");
            if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
            {
            }
          }
          else
          {
            Salvar_Retorno(objMensagem, false, String.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", erro.Message));
          }
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }

      // Closes the note's connection after the reply on every path, including "not found".
      objNota_Fiscal.Conexao.Fechar();
      objNota_Fiscal = null;
      objSAT = null;
    }//fim do método cmd_emitir_SAT


    /// <summary>
    /// Mirrors the cloud cancellation with Cancelar set to false. For one model on one named
    /// database it writes the sending data file and replies with success; every other case replies
    /// with the bare "FALHA!".
    /// </summary>
    private void Cmd_EMITIR_SAT_NUVEM(clsInterop_Mensagem objMensagem)
    {

      BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();

      BriveVan.Objetos.SAT.ClsSatElgin objElgin = new BriveVan.Objetos.SAT.ClsSatElgin();

      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;

      if (objNota_Fiscal.Carregar() == true)
      {
        if (objNota_Fiscal.Serie_Fiscal.Modelo_Equipamento_ECF_SAT == "ELGIN")
        {
          if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARLATOR")
          {
            // Cancelar false gives the file its sending suffix and passes 0 to the stored
            // procedure.
            Gera_Arquivo_Dados_SAT(objNota_Fiscal, false);
            Salvar_Retorno(objMensagem, true, String.Format("XML DE ENVIO EMITIDO EM C:\\SAT"));
            objNota_Fiscal.Conexao.Fechar();
            objNota_Fiscal = null;
            return;
          }
          else
          {
            Salvar_Retorno(objMensagem, false, String.Format("FALHA!"));
          }
        }
        else
        {
          Salvar_Retorno(objMensagem, false, String.Format("FALHA!"));
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, String.Format("FALHA!"));
      }

      objNota_Fiscal.Conexao.Fechar();
      objNota_Fiscal = null;
      objSAT = null;
    }//fim do método cmd_emitir_SAT_nuvem


    /// <summary>
    /// Runs the stored procedure for the note key and the cancel flag, then writes its result
    /// DataSet to an XML file named after the key. A cancellation uses a different file suffix.
    /// </summary>
    private void Gera_Arquivo_Dados_SAT(clsNota_Fiscal_Propria objNota_Fiscal, bool Cancelar)
    {
      DataTable objTabela = new DataTable();

      //Define a Stored Procedure.
      Stored_Procedure objSP = new Stored_Procedure("sp_clsInterop_SAT_Carregar_Nota_ID");

      objSP.Adicionar_Parametro("@fiou_Pkey", SqlDbType.Char, objNota_Fiscal.Pkey);
      // The bool flag is sent under SqlDbType.Int, so true and false reach the procedure as 1 and
      // 0.
      objSP.Adicionar_Parametro("@Cancelar", SqlDbType.Int, Cancelar);

      try
      {
        myConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception ex)
      {
        // SQL errors from the execution are rethrown as translated by Erros.Traduzir_Erro, so
        // callers see the translated exception.
        throw Erros.Traduzir_Erro(ex);
      }
      // Loads the procedure result in DataTable mode; the file below is written from
      // objSP.Retorno_DataSet.
      myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

      // Closes the shared connection here, so the callers' later close of the note's connection
      // runs on a closed connection.
      myConexao.Fechar();

      // WriteXml replaces an existing file of the same name, so repeating the command for one key
      // overwrites its earlier file. The key is used as given in the file name.
      if (Cancelar)
        objSP.Retorno_DataSet.WriteXml(@"M:\SAT\" + objNota_Fiscal.Pkey + "-caltarixEnviodsnotaCan.xml");
      else
        objSP.Retorno_DataSet.WriteXml(@"M:\SAT\" + objNota_Fiscal.Pkey + "-caltarixEnviodsnota.xml");

    }//fim do método gera arquivo dados sat

    /// <summary>
    /// Same call pattern as the data-file method for the registry-update procedure, without any
    /// file output. It also closes the shared connection.
    /// </summary>
    private void Gera_Registro_Dados_SAT(clsNota_Fiscal_Propria objNota_Fiscal, bool Cancelar)
    {
      DataTable objTabela = new DataTable();

      //Define a Stored Procedure.
      Stored_Procedure objSP = new Stored_Procedure("sp_clsInterop_SAT_Atualiza_Registro");

      objSP.Adicionar_Parametro("@fiou_Pkey", SqlDbType.Char, objNota_Fiscal.Pkey);
      objSP.Adicionar_Parametro("@Cancelar", SqlDbType.Int, Cancelar);

      try
      {
        myConexao.Executar_Stored_Procedure(objSP);
      }
      catch (Exception ex)
      {
        throw Erros.Traduzir_Erro(ex);
      }
      myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataTable);

      myConexao.Fechar();

    }//fim do método gera registro dados sat

    /// <summary>
    /// Emits through the generic SAT object for any equipment model, then closes the note's
    /// connection on every path.
    /// </summary>
    private void Cmd_EMITIR_SAT_ELGIN(clsInterop_Mensagem objMensagem)
    {
      Exception erro;

      BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();

      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
      if (objNota_Fiscal.Carregar() == true)
      {
        if (objSAT.Gerar_SAT(objNota_Fiscal, objMensagem, out erro))
        {
          Salvar_Retorno(objMensagem, true, "SAT EMITIDO");
        }
        else
        {
          Salvar_Retorno(objMensagem, false, String.Format("FALHA! O SAT NÃO FOI EMITIDO: {0}", erro.Message));
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
      objNota_Fiscal.Conexao.Fechar();
      objNota_Fiscal = null;
      objSAT = null;
    }//fim do método cmd_emitir_SAT_elgin

    /// <summary>
    /// Asks the SAT object whether the receipt printer answers. The reply says it is on, or quotes
    /// erro's message when it is not.
    /// </summary>
    private void Cmd_VERIFICAR_IMPRESSORA_CFE(clsInterop_Mensagem objMensagem)
    {
      Exception erro;

      BriveVan.Objetos.SAT.clsSAT objSAT = new BriveVan.Objetos.SAT.clsSAT();
      if (objSAT.VERIFICAR_IMPRESSORA_CFE(out erro) == false)
      {
        Salvar_Retorno(objMensagem, false, String.Format("A IMPRESSORA NAO ESTA LIGADA !!: {0}", erro.Message));
      }
      else
      {
        Salvar_Retorno(objMensagem, true, "IMPRESSORA LIGADA");
      }
      objSAT = null;
    }//fim do método cmd_verificar_impressora_cfe

    #endregion

    #region Comandos de NFSE

    /// <summary>
    /// Comando responsável por gerar XML de NFSe.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_GENERATE_NFSE_TIPLAN(clsInterop_Mensagem objMensagem)
    {
      // Envio_Valor is one note key. The city builder assembles and signs the batch XML. A builder
      // exception saves a failure reply and is then rethrown, so Executar_Acao also throws.
      string sRetorno = string.Empty;
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      //Define a nota a ser carregada.
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();
      if (objNota_Fiscal.Carregar())
      {
        Nfse.clsNFSe_Americana nfse_americana = new Nfse.clsNFSe_Americana(mySessao, myConexao);
        try
        {
          // Monta_Envio_Lote does the whole job; this command only maps its success or exception
          // to a reply.
          nfse_americana.Monta_Envio_Lote(objNota_Fiscal);
          sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
          Salvar_Retorno(objMensagem, true, sRetorno);
        }
        catch
        {
          Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (TIPLAN)!");
          throw;
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do comando Cmd_GENERATE_NFSE_TIPLAN

    /// <summary>
    /// Comando responsável por gerar XML de NFSe.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_GENERATE_NFSE_GINFES(clsInterop_Mensagem objMensagem)
    {
      // Same single-note pattern as above with a different city builder and failure text. The
      // exception still reaches the caller after the reply is saved.
      string sRetorno = string.Empty;
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      //Define a nota a ser carregada.
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();
      if (objNota_Fiscal.Carregar())
      {
        Nfse.clsNFSe_Jundiai nfse_Jundiai = new Nfse.clsNFSe_Jundiai(mySessao, myConexao);
        try
        {
          nfse_Jundiai.Monta_Envio_Lote(objNota_Fiscal);
          sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
          Salvar_Retorno(objMensagem, true, sRetorno);
        }
        catch
        {
          Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (GINFES)!");
          throw;
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do comando Cmd_GENERATE_NFSE_GINFES
    /// <summary>
    /// Comando responsável por gerar XML de NFSe.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_GENERATE_NFSE_DSF(clsInterop_Mensagem objMensagem)
    {
      // Envio_Valor is an internal batch number, not a note key. All notes in that batch are
      // loaded and sent as one batch. There is no "not found" branch, so an empty batch goes to
      // the builder as an empty list.
      string sRetorno = string.Empty;
      List<clsNota_Fiscal_Propria> objNotas_Fiscais = new List<clsNota_Fiscal_Propria>();
      objNotas_Fiscais = clsNota_Fiscal_Propria.Pegar_Notas_Por_Lote_Interno_NFSe(this.myConexao, objMensagem.Envio_Valor, true);
      Nfse.clsNfse_Campinas nfseCampinas = new Nfse.clsNfse_Campinas(mySessao, myConexao);
      try
      {
        // Any builder exception saves a failure reply and is rethrown to the dispatcher.
        nfseCampinas.Monta_Envio_Lote(objNotas_Fiscais);
        sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
        Salvar_Retorno(objMensagem, true, sRetorno);
      }
      catch
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E DSF!");
        throw;
      }
    }//fim do comando Cmd_GENERATE_NFSE_DSF

    /// <summary>
    /// Comando responsável por gerar XML de NFSe.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_GENERATE_NFSE_V203(clsInterop_Mensagem objMensagem)
    {
      // Single-note flow using the v2.03 builder. Its failure text names the same standard as the
      // first NFS-e command.
      string sRetorno = string.Empty;
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      //Define a nota a ser carregada.
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();
      if (objNota_Fiscal.Carregar())
      {
        Nfse.clsNfse_Campinas_V203 nfseCampinas = new Nfse.clsNfse_Campinas_V203(mySessao, myConexao);
        try
        {
          nfseCampinas.Monta_Envio_Lote(objNota_Fiscal);
          sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
          Salvar_Retorno(objMensagem, true, sRetorno);
        }
        catch
        {
          Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (TIPLAN)!");
          throw;
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do comando Cmd_GENERATE_NFSE_V203

    /// <summary>
    /// Batch flow like the one above: every note in the internal batch named by Envio_Valor is sent
    /// in one batch through this city's builder.
    /// </summary>
    private void Cmd_GENERATE_NFSE_VINHEDO(clsInterop_Mensagem objMensagem)
    {
      string sRetorno = string.Empty;
      List<clsNota_Fiscal_Propria> objNotas_Fiscais = new List<clsNota_Fiscal_Propria>();
      objNotas_Fiscais = clsNota_Fiscal_Propria.Pegar_Notas_Por_Lote_Interno_NFSe(this.myConexao, objMensagem.Envio_Valor, true);
      Nfse.clsNfse_Vinhedo nfseCampinas = new Nfse.clsNfse_Vinhedo(mySessao, myConexao);
      try
      {
        nfseCampinas.Monta_Envio_Lote(objNotas_Fiscais);
        sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
        Salvar_Retorno(objMensagem, true, sRetorno);
      }
      catch
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E DSF!");
        throw;
      }
    }//fim do comando Cmd_GENERATE_NFSE_VINHEDO

    /// <summary>
    /// Envio_Valor goes straight to Processa_Retorno. The reply texts are the same as those of the
    /// generation commands.
    /// </summary>
    private void Cmd_CONSULTAR_NFSE_VINHEDO(clsInterop_Mensagem objMensagem)
    {
      string sRetorno = string.Empty;
      List<clsNota_Fiscal_Propria> objNotas_Fiscais = new List<clsNota_Fiscal_Propria>();
      Nfse.clsNfse_Vinhedo nfseCampinas = new Nfse.clsNfse_Vinhedo(mySessao, myConexao);
      try
      {
        nfseCampinas.Processa_Retorno(objMensagem.Envio_Valor);
        sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
        Salvar_Retorno(objMensagem, true, sRetorno);
      }
      catch
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E DSF!");
        throw;
      }
    }//fim do comando Cmd_CONSULTAR_NFSE_VINHEDO

    /// <summary>
    /// Batch flow: every note of the internal batch in Envio_Valor is loaded and handed to this
    /// city's builder in one call.
    /// </summary>
    private void Cmd_GENERATE_NFSE_VALINHOS(clsInterop_Mensagem objMensagem)
    {
      string sRetorno = string.Empty;
      List<clsNota_Fiscal_Propria> objNotas_Fiscais = new List<clsNota_Fiscal_Propria>();
      objNotas_Fiscais = clsNota_Fiscal_Propria.Pegar_Notas_Por_Lote_Interno_NFSe(this.myConexao, objMensagem.Envio_Valor, true);
      Nfse.clsNfse_Valinhos nfse = new Nfse.clsNfse_Valinhos(mySessao, myConexao);
      try
      {
        nfse.Monta_Envio_Lote(objNotas_Fiscais);
        sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
        Salvar_Retorno(objMensagem, true, sRetorno);
      }
      catch
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E VALINHOS!");
        throw;
      }
    }//fim do comando Cmd_GENERATE_NFSE_VALINHOS

    /// <summary>
    /// Passes Envio_Valor to this city's return processor. A processor exception saves a failure
    /// reply and is rethrown.
    /// </summary>
    private void Cmd_CONSULTAR_NFSE_VALINHOS(clsInterop_Mensagem objMensagem)
    {
      string sRetorno = string.Empty;
      List<clsNota_Fiscal_Propria> objNotas_Fiscais = new List<clsNota_Fiscal_Propria>();
      Nfse.clsNfse_Valinhos nfse = new Nfse.clsNfse_Valinhos(mySessao, myConexao);
      try
      {
        nfse.Processa_Retorno(objMensagem.Envio_Valor);
        sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
        Salvar_Retorno(objMensagem, true, sRetorno);
      }
      catch
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E DSF!");
        throw;
      }
    }//fim do comando Cmd_CONSULTAR_NFSE_VALINHOS
    /// <summary>
    /// Comando responsável por gerar XML de NFSe.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_GENERATE_NFSE_CHAPECO(clsInterop_Mensagem objMensagem)
    {
      /*SIGCORP CHAPECO*/
      string sRetorno = string.Empty;
      // Single-note flow for the builder used by both of the last two standards in the RPS query
      // below.
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      //Define a nota a ser carregada.
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor.ToString();
      if (objNota_Fiscal.Carregar())
      {
        Nfse.clsNFSe_Chapeco nfseChapeco = new Nfse.clsNFSe_Chapeco(mySessao, myConexao);
        try
        {
          nfseChapeco.Monta_Envio_Lote(objNota_Fiscal);
          sRetorno = "XML da NFS-e gerado e assinado com sucesso.";
          Salvar_Retorno(objMensagem, true, sRetorno);
        }
        catch
        {
          Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (Chapecó)!");
          throw;
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do comando Cmd_GENERATE_NFSE_CHAPECO

    /// <summary>
    /// Comando responsável por gerar XML de consulta de NFSe por RPS.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_CONSULTAR_NFSE_POR_RPS(clsInterop_Mensagem objMensagem)
    {
      // Chooses the query builder by the NFS-e standard of the note's fiscal series. Two literal
      // values share one builder. A standard not listed saves no reply. Comparisons are
      // case-sensitive, so "DSF_v203" matches here but "DSF_V203" does not.
      string sRetorno = string.Empty;
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      //Define a nota a ser carregada.
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
      if (objNota_Fiscal.Carregar() == true)
      {
        if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "GINFES")
        {
          Nfse.clsNFSe_Jundiai nfse_Jundiai = new Nfse.clsNFSe_Jundiai(mySessao, myConexao);
          try
          {
            // This standard builds a query by RPS. The other standards below build a batch-query
            // request for the same note instead.
            nfse_Jundiai.Monta_ConsultarNfsePorRps(objNota_Fiscal);
            sRetorno = "XML Consulta RPS gerado com sucesso.";
            Salvar_Retorno(objMensagem, true, sRetorno);
          }
          catch
          {
            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (GINFES)");
            throw;
          }
        }
        else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "TIPLAN")
        {
          Nfse.clsNFSe_Americana nfse_Americana = new Nfse.clsNFSe_Americana(mySessao, myConexao);
          try
          {
            nfse_Americana.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
            sRetorno = "XML Consulta RPS gerado com sucesso.";
            Salvar_Retorno(objMensagem, true, sRetorno);
          }
          catch
          {
            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (TIPLAN)");
            throw;
          }
        }
        else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_v203")
        {
          Nfse.clsNfse_Campinas_V203 nfse_Campinas = new Nfse.clsNfse_Campinas_V203(mySessao, myConexao);
          try
          {
            nfse_Campinas.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
            sRetorno = "XML Consulta RPS gerado com sucesso.";
            Salvar_Retorno(objMensagem, true, sRetorno);
          }
          catch
          {
            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (TIPLAN)");
            throw;
          }
        }
        else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SIGCORP" || objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "CHAPECO")
        {
          Nfse.clsNFSe_Chapeco nfse_Sigcorp = new Nfse.clsNFSe_Chapeco(mySessao, myConexao);
          try
          {
            nfse_Sigcorp.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
            sRetorno = "XML Consulta RPS gerado com sucesso.";
            Salvar_Retorno(objMensagem, true, sRetorno);
          }
          catch
          {
            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (SIGCORP)");
            throw;
          }
        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do comando Cmd_CONSULTAR_NFSE_POR_RPS

    /// <summary>
    /// Comando responsável por gerar XML de consulta de lote de NFSe.
    /// </summary>
    /// <param name="objMensagem"></param>
    private void Cmd_CONSULTAR_NFSE_POR_LOTE(clsInterop_Mensagem objMensagem)
    {
      // Builds a batch-query XML for the note, chosen by its series' NFS-e standard. The v2.03
      // branch accepts two spellings of the standard value. A standard not matched, or the first
      // branch, saves no reply.
      string sRetorno = string.Empty;
      clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
      //Define a nota a ser carregada.
      objNota_Fiscal.Pkey = objMensagem.Envio_Valor;
      if (objNota_Fiscal.Carregar() == true)
      {
        if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "GINFES")
        {

        }
        else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF")
        {
          Nfse.clsNfse_Campinas nfseCampinas = new Nfse.clsNfse_Campinas(mySessao, myConexao);
          try
          {
            // This builder's batch-query request differs from the v2.03 one below.
            nfseCampinas.Monta_ReqConsultaLote(objNota_Fiscal);
            sRetorno = "XML da NFS-e de consulta de lote gerado e assinado com sucesso.";
            Salvar_Retorno(objMensagem, true, sRetorno);
          }
          catch
          {
            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA NFS-E (DSF)!");
            throw;
          }
        }
        else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_V203" || objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_v203")
        {
          Nfse.clsNfse_Campinas_V203 nfseCampinas = new Nfse.clsNfse_Campinas_V203(mySessao, myConexao);
          try
          {
            nfseCampinas.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
            sRetorno = "XML da NFS-e de consulta de lote gerado e assinado com sucesso.";
            Salvar_Retorno(objMensagem, true, sRetorno);
          }
          catch
          {
            Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA NFS-E (DSF)!");
            throw;
          }

        }
      }
      else
      {
        Salvar_Retorno(objMensagem, false, "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!");
      }
    }//fim do comando Cmd_CONSULTAR_NFSE_POR_LOTE
    #endregion

    #region E-mail

    /// <summary>
    /// Envio_Valor is a receivable title key. Success quotes the key in the reply. Any exception,
    /// including HTTP errors from the web request, becomes a failure reply and is not rethrown.
    /// </summary>
    private void Cmd_ENVIAR_EMAIL_BOLETO_IXNEDEX(clsInterop_Mensagem objMensagem)
    {
      try
      {
        Enviar_Email_Boleto_Ixnedex(objMensagem.Envio_Valor);
        Salvar_Retorno(objMensagem, true, string.Format("Boleto Enviado {0}", objMensagem.Envio_Valor));
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, string.Format("Erro ao enviar e-mail do boleto {0}", ex.Message));
      }
    }//fim do método Cmd_ENVIAR_EMAIL_BOLETO_IXNEDEX

    string Enviar_Email_Boleto_Ixnedex(string sTore_Pkey)
    {

      // The endpoint URL and the copy address both come from global parameters, with no branch
      // argument.
      string sEmail = clsParametro.Pegar(myConexao, "IXNEDEX_EMAIL_BOLETO_WS").Valor;
      string sEmail_Copia = clsParametro.Pegar(myConexao, "IXNEDEX_EMAIL_BOLETO_CC").Valor;


      // The SOAP body is built first. If the title does not load, it is an empty string and is
      // still posted.
      string sSoapXml = Pegar_SoapXml_Envio_Boleto_IXNEDEX(sTore_Pkey, sEmail_Copia);
      string sResult = String.Empty;
      string soapAction = "http://tempuri.org/";

      sResult = RequestWebService(sEmail, sSoapXml, soapAction, null);

      // The reply is encoded with Encoding.Default and those bytes are decoded as ISO-8859-1.
      // Characters stay unchanged only where the default code page agrees with ISO-8859-1.
      Byte[] dados1 = System.Text.Encoding.Default.GetBytes(sResult);

      sResult = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(dados1);

      return sResult;
    }

    /// <summary>
    /// Builds a SOAP 1.2 envelope with one element naming the title. It returns an empty string
    /// when the title does not load.
    /// </summary>
    public string Pegar_SoapXml_Envio_Boleto_IXNEDEX(string sTore_Pkey, string sEmail_Copia)
    {
      string sRetorno = string.Empty;
      clsTitulo_Receber objTore = new clsTitulo_Receber(mySessao, myConexao);
      objTore.ID = sTore_Pkey;

      if (objTore.Carregar())
      {


        // The memory stream receives UTF-8 bytes from the writer and is read back below as text.
        MemoryStream ms = new MemoryStream();
        using (XmlTextWriter xtw = new XmlTextWriter(ms, Encoding.UTF8))
        {
          xtw.WriteStartDocument();
          // Prefixed names are written as literal element names, with the namespace attributes
          // declared by hand instead of through the namespace-aware overloads.
          xtw.WriteStartElement("soap:Envelope");
          xtw.WriteAttributeString("xmlns:soap", "http://www.w3.org/2003/05/soap-envelope");
          xtw.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
          xtw.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
          xtw.WriteStartElement("soap:Body");
          xtw.WriteStartElement("Envia_Email_Boleto");
          xtw.WriteAttributeString("xmlns", "http://tempuri.org/");

          // Only the title ID and the document name carry data; the other child elements are
          // written empty. For example, a key of "123" gives a myNomeDocumento of
          // "Boleto_123.pdf".
          xtw.WriteElementString("myIdTitulo", objTore.ID);
          string sEmailTo = objTore.Cliente.Email_Cobranca;
          // When the copy parameter is not blank, the combined recipient string is the collection
          // address, ";", then the copy address.
          if (!string.IsNullOrWhiteSpace(sEmail_Copia))
            sEmailTo = string.Format("{0};{1}", sEmailTo, sEmail_Copia);
          xtw.WriteElementString("myEmailTo", "");
          xtw.WriteElementString("mySacado", "");
          xtw.WriteElementString("myDocumento", "");
          xtw.WriteElementString("myValor", "");
          xtw.WriteElementString("myDescricao", "");
          xtw.WriteElementString("myData_Emissao", "");
          xtw.WriteElementString("myData_Vencimento", "");
          xtw.WriteElementString("myParcela", "");
          xtw.WriteElementString("myNomeDocumento", string.Format("Boleto_{0}.pdf", sTore_Pkey));
          // The first two calls close the operation element and soap:Body; WriteEndDocument closes
          // the envelope that is still open.
          xtw.WriteEndElement();
          xtw.WriteEndElement();
          xtw.WriteEndDocument();
          xtw.Flush();

          xtw.Flush();
          // The reader detects and skips the UTF-8 byte order mark the writer emits. The stream is
          // rewound to 0 before reading because writing left its position at the end; without the
          // seek, ReadToEnd would return nothing.
          StreamReader sr = new StreamReader(ms, Encoding.UTF8, true);
          ms.Seek(0, SeekOrigin.Begin);
          sRetorno = sRetorno + (sr.ReadToEnd());
        }
      }
      return sRetorno;
    }//fim do método pegar soap xml envio boleto

    private String RequestWebService(string wsURL, string param, string action, X509Certificate2 certificado)
    {

      // The Uri constructor throws when the parameter value is not a well-formed absolute URL,
      // which reaches the caller's catch.
      Uri uriwsURL = new Uri(wsURL);
      //Neste momento é criada a solicitação para webservice
      HttpWebRequest ws = (HttpWebRequest)WebRequest.Create(uriwsURL);

      //após a criação do objeto o texto de requisição deve ser convertido em bytes
      string strParam = param;
      // The body is encoded with ASCII, and ContentLength is set from that byte count, so header
      // and body always agree in length.
      Byte[] arrayParam = System.Text.Encoding.ASCII.GetBytes(strParam);

      // Shares the instance's cookie store. The timeout set next is 300000 ms, that is five
      // minutes, for both connecting and waiting for the reply.
      ws.CookieContainer = myCookies;
      //define o timeout em milesegundos
      ws.Timeout = 300000;
      // SOAP 1.2 content type, matching the envelope namespace built above.
      ws.ContentType = "application/soap+xml; charset=utf-8;";
      ws.Method = "POST";
      // A client certificate is attached only when one is passed; the e-mail path passes null.
      if (certificado != null) ws.ClientCertificates.Add(certificado);
      ws.ContentLength = arrayParam.Length;
      Stream sWriter = ws.GetRequestStream();
      sWriter.Write(arrayParam, 0, arrayParam.Length);
      sWriter.Close();

      //obtendo a resposta do serviço na forma de stream.
      HttpWebResponse response = (HttpWebResponse)ws.GetResponse();
      Stream sRead = response.GetResponseStream();
      // The response body is read as UTF-8 whatever charset the server declares.
      StreamReader srRead = new StreamReader(sRead, System.Text.Encoding.UTF8);

      //o conteúdo do stream é convertido em uma string, que será a saída do método
      String sResult = srRead.ReadToEnd();

      return sResult;
    }
    #endregion

    #region CNAB

    /// <summary>
    /// Prepara um valor para ser usado dentro de um literal de texto SQL.
    /// </summary>
    private static string Sql_Texto(object valor)
    {
      // Doubles every apostrophe so the value can sit inside a quoted SQL text literal. For
      // example "it's" becomes "it''s". A null input gives an empty string through
      // Convert.ToString(object).
      return Convert.ToString(valor).Replace("'", "''");
    }

    /// <summary>
    /// Flow: load the title and its bank account, fill the boleto parameters, read the beneficiary
    /// code and the next sequence number from the CNAB parameter table, compute the barcode and the
    /// digit line, pick the message texts by database name, update the title, then store the
    /// sequence. No transaction is begun here.
    /// </summary>
    private void Cmd_GERAR_SICOOB_BOLETO(clsInterop_Mensagem objMensagem)
    {
      try
      {
        //Busca os dados do titulo e conta bancaria                
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        objTitulo.ID = objMensagem.Envio_Valor;
        objTitulo.Carregar();
        clsConta_Bancaria objBancaria = new clsConta_Bancaria(mySessao, myConexao);
        objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
        objBancaria.Carregar();

        CALTARIX.Bancario.CNAB.SICOOB.Boleto_Parametro objParam= new CALTARIX.Bancario.CNAB.SICOOB.Boleto_Parametro();
        //Compensação Bancaria
        objParam.Compensacao = "756";
        objParam.Moeda = "9";
        objParam.Carteira = "1";
        objParam.Vencimento = objTitulo.Vencimento_Atual;
        objParam.ValorBoleto = objTitulo.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
        //Código da Agência
        objParam.CodigoAgenciaCooperativa = objBancaria.Agencia.Substring(0, 4);
        objParam.CodigoModalidade = "01";
        objParam.NumeroParcela = "001";
        System.Data.DataSet ds = new System.Data.DataSet();
        StringBuilder sd = new StringBuilder();

        //Código Beneficiario
        ds = new System.Data.DataSet();
        sd = new StringBuilder();
        // Reads the beneficiary code row for the title's account. With no matching row, Rows[0]
        // throws and the command fails.
        sd.Append(string.Format("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'",
            Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey), "sicoob_240_CodigoBeneficiario"));
        ds = myConexao.Carregar_DataSet(sd.ToString());
        objParam.CodigoBeneficiarioCliente = ds.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();
        //Calcula Proximo Nosso Numero
        ds = new System.Data.DataSet();
        sd = new StringBuilder();
        // For every matching row the SQL takes the first 7 characters of the value, or 0 when it
        // is null, keeps the maximum, adds 1 and pads to 7 digits. For example a stored "0000041"
        // gives 42 and then "0000042". With no row at all, Max is NULL, so the result is DBNull
        // and ToString gives "".
        sd.Append(string.Format(@"select 
            format(Max(substring(isnull(bacp_valu, 0),1, 7)) + 1,'0000000') as Proximo_Nosso_Numero from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'",
                                        Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey),
                                        "sicoob_240_SequencialNossoNum"));
        ds = myConexao.Carregar_DataSet(sd.ToString());
        objParam.NossoNumero=  ds.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();

        //Gera codigo de barra do boleto
        string sNossoNumeroCalculado = string.Empty;
        // Both builders fill sNossoNumeroCalculado by ref. The value left after Linha_Digitavel is
        // the one stored on the title.
        string sCampoLivre = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Codigo_Barra(objParam, ref sNossoNumeroCalculado);
        //Gera Linha Digitavel
        string sLinhaDigitavel = BriveVan.Objetos.CNAB.SICOOB.clsBoleto.Linha_Digitavel(objParam, ref sNossoNumeroCalculado);
        // These placeholder texts are replaced on every branch below, which chooses the texts by
        // the server's database name.
        string sMsgCorpo = "teste corpo do boleto";
        string sMsgJuros = "teste mensagem de mora";
        string sMsgMulta = "teste mensagem de multa";
        if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "DRALARIA")
        {
            sMsgCorpo = "Não conceder desconto.";
            sMsgJuros = "Após Venc. mora de 0,16 % ao dia.";
            sMsgMulta = "Protesto no 5º dia após vencimento.";
        }
        else if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
        {
          // Daily mora is 0.033 percent and multa is 2 percent of Valor_Emissao. For example
          // 1000.00 gives 0.33 per day and 20.00. "n2" formats with two decimals in the current
          // culture, and the multa text quotes the original due date as dd/MM/yyyy.
          double valor_Juros = (objTitulo.Valor_Emissao * 0.033) / 100.00;
          double valor_Multa = (objTitulo.Valor_Emissao * 2.00) / 100.00;

          sMsgCorpo = "NÃO CONCEDER DESCONTO.";
          sMsgJuros = "APOS O VENCIMENTO COBRAR MORA DE R$ " + valor_Juros.ToString("n2") + "  AO DIA";
          sMsgMulta = "APOS " + objTitulo.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + valor_Multa.ToString("n2");
        }
        else if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "MELVATIA")
        {
          // Daily interest is 0.1 percent and multa is 3 percent of Valor_Emissao. For example
          // 1000.00 gives 1.00 per day and 30.00.
          double valor_Juros = (objTitulo.Valor_Emissao * 0.1) / 100.00;
          double valor_Multa = (objTitulo.Valor_Emissao * 3.00) / 100.00;

          sMsgCorpo = "";
          sMsgJuros = "APOS O VENCIMENTO COBRAR JUROS DE R$ " + valor_Juros.ToString("n2") + "  AO DIA";
          sMsgMulta = "APOS O VENCIMENTO COBRAR MULTA DE R$ " + valor_Multa.ToString("n2");
        }
        else if (myConexao.Pegar_Nome_Banco_Dados_Servidor() == "IXVEDEX")
        {
          sMsgCorpo = "Não conceder desconto.";
          sMsgJuros = "Após Venc. mora de 0,2 % ao dia.";
          sMsgMulta = "Sujeito a protesto após 5 dias do vencimento";
        }
        else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "DORSAVAN")
        {
          double valor_Juros = (objTitulo.Valor_Emissao * 0.033) / 100.00;
          double valor_Multa = (objTitulo.Valor_Emissao * 2.00) / 100.00;

          sMsgCorpo = "NÃO CONCEDER DESCONTO.";
          sMsgJuros = "APOS O VENCIMENTO COBRAR MORA DE R$ " + valor_Juros.ToString("n2") + "  AO DIA";
          sMsgMulta = "APOS " + objTitulo.Vencimento_Original.ToString("dd/MM/yyyy") + " MULTA DE R$ " + valor_Multa.ToString("n2");
        }
        else if (myConexao.Pegar_Nome_Banco_Dados_Servidor().ToUpper() == "RENNERIO")
        {
          // The values computed in this branch are not placed in the texts, which are fixed
          // sentences.
          double valor_Juros = (objTitulo.Valor_Emissao * 0.033) / 100.00;
          double valor_Multa = (objTitulo.Valor_Emissao * 3.00) / 100.00;
          sMsgCorpo = "MULTA DE 3% POR ATRASO NO PAGAMENTO";
          sMsgJuros = "JUROS DE 3% AO MÊS";
          sMsgMulta = "SUJEITO A PROTESTO APÓS O 5º DIA DO VENCIMENTO";
        }
        else
        {
          // Fallback texts for any database name not listed above.
          sMsgCorpo = "Não aceitamos depósito bancário";
          sMsgJuros = "Após o vencimento cobrar mora 6,00 % ao mês, Dispensar multa";
          sMsgMulta = "Sujeito a protesto";
        }
        sd = new StringBuilder();
        // Writes the digit line, the barcode field, the computed nosso número, the three messages
        // and the carteira on the title. Every value passes through Sql_Texto because the
        // statement is built as text.
        sd.Append(string.Format(@"update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}', 
                tore_boleto_nosso_numero='{2}', 
                tore_boleto_msg_corpo='{3}', 
                tore_msg_mora ='{4}', 
                tore_msg_multa ='{5}', tore_boleto_carteira='{6}' 
                where  tore_pkey = '{7}' ",
        Sql_Texto(sLinhaDigitavel), Sql_Texto(sCampoLivre), Sql_Texto(sNossoNumeroCalculado), Sql_Texto(sMsgCorpo), Sql_Texto(sMsgJuros), Sql_Texto(sMsgMulta), Sql_Texto(objParam.Carteira), Sql_Texto(objTitulo.ID)));

        myConexao.Executar_Sql(sd.ToString());
        sd = new StringBuilder();
        // Stores the plain sequence value, not the computed one, so the next boleto reads it back
        // and adds one. It runs only after the title update succeeded.
        sd.Append(string.Format(@"update Bank_Account_CNABParameters set bacp_valu = '{0}' 
                                     where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
            Sql_Texto(objParam.NossoNumero),
            Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey),
            "sicoob_240_SequencialNossoNum"));
        myConexao.Executar_Sql(sd.ToString());
        Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
      }
      catch (Exception ex)
      {
        // The exception message is appended straight after the failure text without a separator,
        // and the exception is then rethrown.
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
        throw;
      }
    }

    /// <summary>
    /// Envio_Valor is a ';'-separated list of title IDs. Blank pieces are skipped, so "1;2;" loads
    /// two titles. All titles go into remittance files grouped by branch.
    /// </summary>
    private void Cmd_GERAR_SICOOB_REMESSA_240(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sCaminho = string.Empty;
        //Busca Informacoes sobre os titulos a receber
        List<clsTitulo_Receber> listTitulos = new List<clsTitulo_Receber>();
        List<clsTitulo_Receber> listTitulosPorEmpresa = new List<clsTitulo_Receber>();
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        string[] arrTituloID = objMensagem.Envio_Valor.Split(';');

        foreach (string obj in arrTituloID)
        {
          // Pieces that are empty or only spaces are skipped. A piece that is kept is used
          // untrimmed as the title ID.
          if (obj.Trim() != String.Empty)
          {
            objTitulo = new clsTitulo_Receber(mySessao, myConexao);
            objTitulo.ID = obj;
            objTitulo.Carregar();
            listTitulos.Add(objTitulo);
          }

        }
        clsConta_Bancaria objBancaria = new clsConta_Bancaria(mySessao, myConexao);
        DataSet dsBancaria = new DataSet();
        StringBuilder sdBancaria = new StringBuilder();

        // Loads every CNAB parameter row for the account of the title loaded last in the loop
        // above.
        sdBancaria.Append(string.Format("select * from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}'",
          Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey)));
        dsBancaria = myConexao.Carregar_DataSet(sdBancaria.ToString());

        // Sorting by branch ID makes each branch's titles consecutive, so the loop can cut them
        // into runs. For example branches A, B, A sort to A, A, B, giving one file for two A
        // titles and then one for B. OrderBy is stable, so load order is kept within a branch.
        clsTitulo_Receber[] arrTitulosOrdenado = listTitulos.OrderBy(s => s.Filial.ID).ToArray(); ;
        string sEmpresaAtual = "";

        bool bFirst = true;

        // On a branch change the run collected so far is written and reported, and the current
        // title starts the next run. The last run is written after the loop.
        foreach (clsTitulo_Receber obj in arrTitulosOrdenado)
        {
          if (bFirst)
          {
            sEmpresaAtual = obj.Filial.ID;
            bFirst = false;
          }
          if (obj.Filial.ID == sEmpresaAtual)
          {
            listTitulosPorEmpresa.Add(obj);
          }
          else
          {
            //Busca os dados da conta
            objBancaria = new clsConta_Bancaria(mySessao, myConexao);
            // The account key is read from objTitulo, the variable last assigned in the loading
            // loop, not from the title in hand.
            objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
            objBancaria.Carregar();
            // Path is the account's CNAB folder, then its prefix, then the current date as
            // MMddyyyy, then ".CED".
            sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";
            BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 objSicoob_arquivo = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
            string sSaida = objSicoob_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);

            // The builder's output for each run is saved as its own success reply under the same
            // message ID.
            Salvar_Retorno(objMensagem, true, sSaida);

            listTitulosPorEmpresa = new List<clsTitulo_Receber>();
            listTitulosPorEmpresa.Add(obj);
            // Setting bFirst and testing it at once amounts to assigning the new branch ID
            // directly.
            bFirst = true;
            if (bFirst)
            {
              sEmpresaAtual = obj.Filial.ID;
              bFirst = false;
            }
          }
        }
        // Writes the last run. When no ID survived the filter, no file is written and no reply is
        // saved.
        if (listTitulosPorEmpresa.Count > 0)
        {
          //Busca os dados da conta
          objBancaria = new clsConta_Bancaria(mySessao, myConexao);
          objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
          objBancaria.Carregar();
          sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

          BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 objSicoob_arquivo = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
          string sSaida = objSicoob_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);
          Salvar_Retorno(objMensagem, true, sSaida);

        }
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
        throw;

      }
    }

    /// <summary>
    /// Envio_Valor holds the text of a bank return file. It is parsed into a return object whose
    /// segments are flattened into one delimited reply.
    /// </summary>
    private void Cmd_GERAR_SICOOB_RETORNO_240(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sText = objMensagem.Envio_Valor;

        CALTARIX.Bancario.CNAB.SICOOB.C240.clsRetorno_Cnab objRetorno = new CALTARIX.Bancario.CNAB.SICOOB.C240.clsRetorno_Cnab();
        BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240 objSicoob_arquivo = new BriveVan.Objetos.CNAB.SICOOB.C240.clsCnab_Sicoob_240();
        objSicoob_arquivo.Montar_Classe_Retorno(sText, objRetorno);

        DateTime dtDataCredit,
                dtDataOcorrencia;
        double dblValorTitulo = 0,
                dblValor_Pago = 0,
                dblAcrescimo_Total = 0,
                dblSomaDoAbatimento = 0,
                dblDesconto = 0,
                dblOutrasDespesas = 0;
        string sCodigoMovimento = string.Empty,
                sCodigoMovimentoRetorno = string.Empty,
                sNumero_Documento = string.Empty,
                sIdentEmpresa = string.Empty,
                sNossoNumero = string.Empty;




        string sRetornoVetorizado = "";

        // Reply format: it starts with "#", and each record is 12 fields each followed by "|",
        // then "#". Two records give "#f1|...|f12|#f1|...|f12|#". With no segments the reply is
        // just "#".
        sRetornoVetorizado = "#";

        foreach (CALTARIX.Bancario.CNAB.SICOOB.C240.clsSeguimentos objSg in objRetorno.Seguimentos)
        {
          sNumero_Documento = objSg.Registro_Detalhe_Seg_T.Numero_Documento;
          sNossoNumero = objSg.Registro_Detalhe_Seg_T.Nosso_Numero;
          sIdentEmpresa = objSg.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
          dblValorTitulo = objSg.Registro_Detalhe_Seg_T.Valor_Titulo;
          // The movement code appears twice: its numeric enum value padded to two digits (for
          // example 6 becomes "06") and then its enum name.
          sCodigoMovimento = ((int)objSg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
          sCodigoMovimentoRetorno = objSg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();
          dblValor_Pago = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
          dblAcrescimo_Total = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
          dblSomaDoAbatimento = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
          dblDesconto = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
          dblOutrasDespesas = objSg.Registro_Detalhe_Seg_U.Outras_Despesas;
          dtDataCredit = objSg.Registro_Detalhe_Seg_U.Data_Credito;
          dtDataOcorrencia = objSg.Registro_Detalhe_Seg_U.Data_Ocorrencia;



          // A credit date that formats as 01/01/0001 is the default DateTime, meaning no credit
          // date; the occurrence date is used in its place.
          if (dtDataCredit.ToString("dd/MM/yyyy") == "01/01/0001") sRetornoVetorizado = sRetornoVetorizado + dtDataOcorrencia.ToString("dd/MM/yyyy") + "|"; else sRetornoVetorizado = sRetornoVetorizado + dtDataCredit.ToString("dd/MM/yyyy") + "|";
          sRetornoVetorizado = sRetornoVetorizado + sNumero_Documento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sIdentEmpresa.ToString().Trim() + "|";
          // The amounts use double.ToString(), so the decimal separator is the current culture's;
          // the reader of the reply must parse with the same culture.
          sRetornoVetorizado = sRetornoVetorizado + dblValorTitulo.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sCodigoMovimento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sCodigoMovimentoRetorno.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblValor_Pago.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblAcrescimo_Total.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblSomaDoAbatimento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblDesconto.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblOutrasDespesas.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sNossoNumero.ToString().Trim() + "|";


          sRetornoVetorizado = sRetornoVetorizado + "#";




        }





        // One success reply carries every record; a parse error anywhere fails the whole file.
        Salvar_Retorno(objMensagem, true, sRetornoVetorizado);

      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
        throw;

      }
    }

    /// <summary>
    /// Same flow as the earlier boleto command, but the beneficiary, sequence, messages and extra
    /// fields come from clsParametro keyed by the account, and there are no per-database message
    /// branches.
    /// </summary>
    public void Cmd_GERAR_SICREDI_BOLETO(clsInterop_Mensagem objMensagem)
    {
      try
      {
        //Busca os dados do titulo e conta bancaria                
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        objTitulo.ID = objMensagem.Envio_Valor;
        objTitulo.Carregar();
        clsConta_Bancaria objBancaria = new clsConta_Bancaria(mySessao, myConexao);
        objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
        objBancaria.Carregar();

        CALTARIX.Bancario.CNAB.SICREDI.Boleto_Parametro objParam = new CALTARIX.Bancario.CNAB.SICREDI.Boleto_Parametro();
        //Compensação Bancaria
        objParam.Compensacao = "748";
        objParam.Moeda = "9";
        objParam.Carteira = "1";
        objParam.Vencimento = objTitulo.Vencimento_Atual;
        objParam.Emissao = objTitulo.Data_Emissao;
        //Código da Agência
        objParam.CodigoAgenciaCooperativa = objBancaria.Agencia.Substring(0, 4);
        objParam.ValorBoleto = objTitulo.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
        //Dados fixo
        objParam.CodigoModalidade = "1";
        objParam.NumeroParcela = "001";


        StringBuilder sd = new StringBuilder();

        //Parametros 

        //Posto Coop
        objParam.PostoCooperativaCredito = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_UA_Posto", objBancaria.Pkey.ToString()).Valor;
        objParam.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_CodigoBeneficiario", objBancaria.Pkey.ToString()).Valor;
        // The beneficiary parameter is split in two: every character but the last is the code, and
        // the last is the check digit. For example "123456" gives "12345" and "6". An empty value
        // throws.
        objParam.CodigoBeneficiarioCliente = objParam.CodigoBeneficiarioCliente.Substring(0, objParam.CodigoBeneficiarioCliente.Length - 1);
        objParam.DigitoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_CodigoBeneficiario", objBancaria.Pkey.ToString()).Valor;
        objParam.DigitoBeneficiarioCliente = objParam.DigitoBeneficiarioCliente.Substring(objParam.DigitoBeneficiarioCliente.Length - 1, 1);
        // The stored counter plus 1, padded to five digits. For example "41" gives "00042". A
        // non-numeric or empty value throws FormatException.
        objParam.NossoNumero = (Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_SequencialNossoNum", objBancaria.Pkey.ToString()).Valor) + 1).ToString("00000");
        objParam.Bite_Geracao = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_Bite_Geracao ", objBancaria.Pkey.ToString()).Valor;


        //Gera codigo de barra do boleto
        string sCampoLivre = BriveVan.Objetos.CNAB.SICREDI.clsBoleto.Codigo_Barra(objParam);
        //Gera Linha Digitavel
        string sLinhaDigitavel = BriveVan.Objetos.CNAB.SICREDI.clsBoleto.Linha_Digitavel(objParam);
        string sMsgCorpo = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_ObsInfo5Corpo", objBancaria.Pkey.ToString()).Valor;
        string sMsgJuros = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_ObsInformacao6Mora", objBancaria.Pkey.ToString()).Valor;
        string sMsgMulta = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sicredi_240_ObsInfo7Multa", objBancaria.Pkey.ToString()).Valor;
        string sCarteira = objParam.Carteira;
        sd = new StringBuilder();
        sd.Append(string.Format(@"update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}', 
                tore_boleto_nosso_numero='{2}', 
                tore_boleto_msg_corpo='{3}', 
                tore_msg_mora ='{4}', 
                tore_msg_multa ='{5}', tore_boleto_carteira='{6}' 
                where  tore_pkey = '{7}' ",
        Sql_Texto(sLinhaDigitavel), Sql_Texto(sCampoLivre), Sql_Texto(objParam.NossoNumeroCalculado), Sql_Texto(sMsgCorpo), Sql_Texto(sMsgJuros), Sql_Texto(sMsgMulta), Sql_Texto(objParam.Carteira), Sql_Texto(objTitulo.ID)));

        myConexao.Executar_Sql(sd.ToString());
        sd = new StringBuilder();
        sd.Append(string.Format(@"update Bank_Account_CNABParameters set bacp_valu = '{0}' 
                                     where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
            Sql_Texto(objParam.NossoNumero),
            Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey),
            "sicredi_240_SequencialNossoNum"));
        // The counter is updated only after the title update succeeds; both are separate
        // statements.
        myConexao.Executar_Sql(sd.ToString());
        Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICREDI!" + ex.Message);
        throw;
      }
    }

    /// <summary>
    /// Same grouping logic as the first remittance command: ';'-separated IDs, sorted by branch,
    /// one remittance file and one success reply per consecutive branch run, with this bank's 240
    /// builder.
    /// </summary>
    private void Cmd_GERAR_SICREDI_REMESSA_240(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sCaminho = string.Empty;
        //Busca Informacoes sobre os titulos a receber
        List<clsTitulo_Receber> listTitulos = new List<clsTitulo_Receber>();
        List<clsTitulo_Receber> listTitulosPorEmpresa = new List<clsTitulo_Receber>();
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        string[] arrTituloID = objMensagem.Envio_Valor.Split(';');

        foreach (string obj in arrTituloID)
        {
          if (obj.Trim() != String.Empty)
          {
            objTitulo = new clsTitulo_Receber(mySessao, myConexao);
            objTitulo.ID = obj;
            objTitulo.Carregar();
            listTitulos.Add(objTitulo);
          }

        }
        clsConta_Bancaria objBancaria = new clsConta_Bancaria(mySessao, myConexao);
        clsTitulo_Receber[] arrTitulosOrdenado = listTitulos.OrderBy(s => s.Filial.ID).ToArray(); ;
        string sEmpresaAtual = "";

        bool bFirst = true;

        foreach (clsTitulo_Receber obj in arrTitulosOrdenado)
        {
          if (bFirst)
          {
            sEmpresaAtual = obj.Filial.ID;
            bFirst = false;
          }
          if (obj.Filial.ID == sEmpresaAtual)
          {
            listTitulosPorEmpresa.Add(obj);
          }
          else
          {
            //Busca os dados da conta
            objBancaria = new clsConta_Bancaria(mySessao, myConexao);
            // As in the other remittance commands, the account key comes from the title loaded
            // last in the ID loop.
            objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
            objBancaria.Carregar();
            sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";
            BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240 objCaixa_arquivo = new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240();
            string sSaida = objCaixa_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);

            Salvar_Retorno(objMensagem, true, sSaida);

            listTitulosPorEmpresa = new List<clsTitulo_Receber>();
            listTitulosPorEmpresa.Add(obj);
            bFirst = true;
            if (bFirst)
            {
              sEmpresaAtual = obj.Filial.ID;
              bFirst = false;
            }
          }
        }
        if (listTitulosPorEmpresa.Count > 0)
        {
          //Busca os dados da conta
          objBancaria = new clsConta_Bancaria(mySessao, myConexao);
          objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
          objBancaria.Carregar();
          sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

          BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240 objCaixa_arquivo = new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240();
          string sSaida = objCaixa_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);
          Salvar_Retorno(objMensagem, true, sSaida);

        }
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICRED!" + ex.Message);
        throw;

      }
    }
    /// <summary>
    /// Parses this bank's 240 return text and flattens each segment into the same 12-field '#'/'|'
    /// layout as the first return command, including the fallback from credit date to occurrence
    /// date.
    /// </summary>
    private void Cmd_GERAR_SICREDI_RETORNO_240(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sText = objMensagem.Envio_Valor;

        CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Cnab objRetorno = new CALTARIX.Bancario.CNAB.SICREDI.C240.clsRetorno_Cnab();
        BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240 objCaixa_arquivo = new BriveVan.Objetos.CNAB.SICREDI.C240.clsCnab_Sicredi_240();
        objCaixa_arquivo.Montar_Classe_Retorno(sText, objRetorno);

        DateTime dtDataCredit,
                dtDataOcorrencia;
        double dblValorTitulo = 0,
                dblValor_Pago = 0,
                dblAcrescimo_Total = 0,
                dblSomaDoAbatimento = 0,
                dblDesconto = 0,
                dblOutrasDespesas = 0;
        string sCodigoMovimento = string.Empty,
                sCodigoMovimentoRetorno = string.Empty,
                sNumero_Documento = string.Empty,
                sIdentEmpresa = string.Empty,
                sNossoNumero = string.Empty;




        string sRetornoVetorizado = "";

        sRetornoVetorizado = "#";

        foreach (CALTARIX.Bancario.CNAB.SICREDI.C240.clsSeguimentos objSg in objRetorno.Seguimentos)
        {
          sNumero_Documento = objSg.Registro_Detalhe_Seg_T.Numero_Documento;
          sNossoNumero = objSg.Registro_Detalhe_Seg_T.Nosso_Numero;
          sIdentEmpresa = objSg.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
          dblValorTitulo = objSg.Registro_Detalhe_Seg_T.Valor_Titulo;
          sCodigoMovimento = ((int)objSg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
          sCodigoMovimentoRetorno = objSg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();
          dblValor_Pago = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
          dblAcrescimo_Total = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
          dblSomaDoAbatimento = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
          dblDesconto = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
          dblOutrasDespesas = objSg.Registro_Detalhe_Seg_U.Outras_Despesas;
          dtDataCredit = objSg.Registro_Detalhe_Seg_U.Data_Credito;
          dtDataOcorrencia = objSg.Registro_Detalhe_Seg_U.Data_Ocorrencia;



          // A default credit date, printed as 01/01/0001, falls back to the occurrence date.
          if (dtDataCredit.ToString("dd/MM/yyyy") == "01/01/0001") sRetornoVetorizado = sRetornoVetorizado + dtDataOcorrencia.ToString("dd/MM/yyyy") + "|"; else sRetornoVetorizado = sRetornoVetorizado + dtDataCredit.ToString("dd/MM/yyyy") + "|";
          sRetornoVetorizado = sRetornoVetorizado + sNumero_Documento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sIdentEmpresa.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblValorTitulo.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sCodigoMovimento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sCodigoMovimentoRetorno.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblValor_Pago.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblAcrescimo_Total.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblSomaDoAbatimento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblDesconto.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblOutrasDespesas.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sNossoNumero.ToString().Trim() + "|";


          sRetornoVetorizado = sRetornoVetorizado + "#";




        }





        Salvar_Retorno(objMensagem, true, sRetornoVetorizado);

      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
        throw;

      }
    }


    /// <summary>
    /// Same parameter-driven boleto flow, with a 10-digit sequence, an operation code, and a
    /// carteira taken from parameters that replaces the fixed "1" set earlier.
    /// </summary>
    public void Cmd_GERAR_DAYCOVAL_BOLETO(clsInterop_Mensagem objMensagem)
    {
      try
      {
        //Busca os dados do titulo e conta bancaria                
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        objTitulo.ID = objMensagem.Envio_Valor;
        objTitulo.Carregar();
        clsConta_Bancaria objBancaria = new clsConta_Bancaria(mySessao, myConexao);
        objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
        objBancaria.Carregar();

        CALTARIX.Bancario.CNAB.DAYCOVAL.Boleto_Parametro objParam = new CALTARIX.Bancario.CNAB.DAYCOVAL.Boleto_Parametro();
        //Compensação Bancaria
        objParam.Compensacao = "707";
        objParam.Moeda = "9";
        objParam.Carteira = "1";
        objParam.Vencimento = objTitulo.Vencimento_Atual;
        objParam.Emissao = objTitulo.Data_Emissao;
        //Código da Agência
        objParam.CodigoAgenciaCooperativa = objBancaria.Agencia.Substring(0, 4);
        objParam.ValorBoleto = objTitulo.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
        //Dados fixo
        objParam.CodigoModalidade = "1";
        objParam.NumeroParcela = "001";



        StringBuilder sd = new StringBuilder();

        //Parametros
        objParam.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_CodigoCedente", objBancaria.Pkey.ToString()).Valor;
        // Splits the cedent parameter into code and check digit, as in the earlier command:
        // "123456" gives "12345" and "6".
        objParam.CodigoBeneficiarioCliente = objParam.CodigoBeneficiarioCliente.Substring(0, objParam.CodigoBeneficiarioCliente.Length - 1);
        objParam.DigitoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_CodigoCedente", objBancaria.Pkey.ToString()).Valor;
        objParam.DigitoBeneficiarioCliente = objParam.DigitoBeneficiarioCliente.Substring(objParam.DigitoBeneficiarioCliente.Length - 1, 1);
        // Counter plus 1 padded to ten digits, so "41" gives "0000000042". The operation is padded
        // to five digits ("12" gives "00012") and the carteira to three ("9" gives "009").
        objParam.NossoNumero = (Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_SequencialNossoNum", objBancaria.Pkey.ToString()).Valor) + 1).ToString("0000000000");
        objParam.Operacao = Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Operacao", objBancaria.Pkey.ToString()).Valor).ToString("00000");
        objParam.Carteira = Convert.ToInt32(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_NumeroCarteira", objBancaria.Pkey.ToString()).Valor).ToString("000");


        //Gera codigo de barra do boleto
        string sCampoLivre = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto.Codigo_Barra(objParam);
        //Gera Linha Digitavel
        string sLinhaDigitavel = BriveVan.Objetos.CNAB.DAYCOVAL.clsBoleto.Linha_Digitavel(objParam);

        string sMsgCorpo = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Msg_Boleto_Corpo", objBancaria.Pkey.ToString()).Valor;
        double iAux = Convert.ToDouble(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_PercJurosPorDia", objBancaria.Pkey.ToString()).Valor) * objTitulo.Valor_Liquido / 100.00;
        string formatStr = iAux.ToString("n2");
        string sMsgJuros = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Msg_Boleto_Juros", objBancaria.Pkey.ToString()).Valor.Replace("@VALOR_JUROS_DIA", formatStr);

       string sMsgMulta = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "Day_400_Msg_Boleto_Multa", objBancaria.Pkey.ToString()).Valor;

        string sCarteira = objParam.Carteira;


        sd = new StringBuilder();
        sd.Append(string.Format(@"update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}', 
                tore_boleto_nosso_numero='{2}', 
                tore_boleto_msg_corpo='{3}', 
                tore_msg_mora ='{4}', 
                tore_msg_multa ='{5}', tore_boleto_carteira='{6}' 
                where  tore_pkey = '{7}' ",
        Sql_Texto(sLinhaDigitavel), Sql_Texto(sCampoLivre), Sql_Texto(objParam.NossoNumeroCalculado), Sql_Texto(sMsgCorpo), Sql_Texto(sMsgJuros), Sql_Texto(sMsgMulta), Sql_Texto(objParam.Carteira), Sql_Texto(objTitulo.ID)));

        myConexao.Executar_Sql(sd.ToString());
        sd = new StringBuilder();
        sd.Append(string.Format(@"update Bank_Account_CNABParameters set bacp_valu = '{0}' 
                                     where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
            Sql_Texto(objParam.NossoNumero),
            Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey),
            "Day_400_SequencialNossoNum"));
        // Saves the plain ten-digit counter so the next boleto continues from it.
        myConexao.Executar_Sql(sd.ToString());
        Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O BOLETO CNAB DAYCOVAL!" + ex.Message);
        throw;
      }
    }

    /// <summary>
    /// Handles both remittance subjects the dispatcher routes here, always with the 400 builder,
    /// using the same branch-run grouping as the other remittance commands.
    /// </summary>
    private void Cmd_GERAR_DAYCOVAL_REMESSA_400(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sCaminho = string.Empty;
        //Busca Informacoes sobre os titulos a receber
        List<clsTitulo_Receber> listTitulos = new List<clsTitulo_Receber>();
        List<clsTitulo_Receber> listTitulosPorEmpresa = new List<clsTitulo_Receber>();
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        string[] arrTituloID = objMensagem.Envio_Valor.Split(';');

        foreach (string obj in arrTituloID)
        {
          if (obj.Trim() != String.Empty)
          {
            objTitulo = new clsTitulo_Receber(mySessao, myConexao);
            objTitulo.ID = obj;
            objTitulo.Carregar();
            listTitulos.Add(objTitulo);
          }

        }
        clsConta_Bancaria objBancaria = new clsConta_Bancaria(mySessao, myConexao);
        clsTitulo_Receber[] arrTitulosOrdenado = listTitulos.OrderBy(s => s.Filial.ID).ToArray(); ;
        string sEmpresaAtual = "";

        bool bFirst = true;

        foreach (clsTitulo_Receber obj in arrTitulosOrdenado)
        {
          if (bFirst)
          {
            sEmpresaAtual = obj.Filial.ID;
            bFirst = false;
          }
          if (obj.Filial.ID == sEmpresaAtual)
          {
            listTitulosPorEmpresa.Add(obj);
          }
          else
          {
            //Busca os dados da conta
            objBancaria = new clsConta_Bancaria(mySessao, myConexao);
            objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
            objBancaria.Carregar();
            sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";
            BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 objDaycoval_arquivo = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
            string sSaida = objDaycoval_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);

            Salvar_Retorno(objMensagem, true, sSaida);

            listTitulosPorEmpresa = new List<clsTitulo_Receber>();
            listTitulosPorEmpresa.Add(obj);
            bFirst = true;
            if (bFirst)
            {
              sEmpresaAtual = obj.Filial.ID;
              bFirst = false;
            }
          }
        }
        if (listTitulosPorEmpresa.Count > 0)
        {
          //Busca os dados da conta
          objBancaria = new clsConta_Bancaria(mySessao, myConexao);
          objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
          objBancaria.Carregar();
          sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

          BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 objDaycoval_arquivo = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
          string sSaida = objDaycoval_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);
          Salvar_Retorno(objMensagem, true, sSaida);

        }
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O REMESSA CNAB DAYCOVAL!" + ex.Message);
        throw;

      }
    }

    /// <summary>
    /// Parses the return text into a list of records and flattens each into 12 '|'-terminated
    /// fields between '#' marks. The date is Data_Credito with no fallback, and Banco_Retorno and
    /// Ocorrencia take the two code positions.
    /// </summary>
    private void Cmd_GERAR_DAYCOVAL_RETORNO_400(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sText = objMensagem.Envio_Valor;

        List<CALTARIX.Bancario.CNAB.DAYCOVAL.C400.clsRegistro_Retorno> objRetorno = new List<CALTARIX.Bancario.CNAB.DAYCOVAL.C400.clsRegistro_Retorno>();
        BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400 objDaycoval_arquivo = new BriveVan.Objetos.CNAB.DAYCOVAL.C400.clsCnab_Daycoval_400();
        objDaycoval_arquivo.Montar_Classe_Retorno(sText, objRetorno);

        string sRetornoVetorizado = "";

        sRetornoVetorizado = "#";
        foreach (CALTARIX.Bancario.CNAB.DAYCOVAL.C400.clsRegistro_Retorno objSg in objRetorno)
        {
          sRetornoVetorizado = sRetornoVetorizado + objSg.Data_Credito.ToString("dd/MM/yyyy") + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Documento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.ID_Titulo.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Valor_Titulo.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Banco_Retorno.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Ocorrencia.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Valor_Pago.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Valor_Acrescimo.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Valor_Abatimento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Valor_Desconto.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Valor_Outras_Despesas.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + objSg.Nosso_Numero.ToString().Trim() + "|";



          sRetornoVetorizado = sRetornoVetorizado + "#";




        }





        Salvar_Retorno(objMensagem, true, sRetornoVetorizado);

      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O RETORNO CNAB DAYCOVAL!" + ex.Message);
        throw;

      }
    }




    //for cef

    private void Cmd_GERAR_CAIXA_BOLETO(clsInterop_Mensagem objMensagem)
    {
      // Loads only the title, not its bank account. Agency and beneficiary start empty, and the
      // beneficiary is then read from the CNAB parameter table.
      try
      {
        //Busca os dados do titulo                
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        objTitulo.ID = objMensagem.Envio_Valor;
        objTitulo.Carregar();

        CALTARIX.Bancario.CNAB.CAIXA.Boleto_Parametro objParam = new CALTARIX.Bancario.CNAB.CAIXA.Boleto_Parametro();
        //Compensação Bancaria
        objParam.Compensacao = "104";
        objParam.Moeda = "9";//9 – (Real)
        objParam.Carteira = "14"; //14 – Sem Registro (CPF)
        objParam.Vencimento = objTitulo.Vencimento_Atual;
        objParam.ValorBoleto = objTitulo.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);
        objParam.NumeroParcela = "001";
        objParam.CodigoAgenciaCooperativa = "";
        objParam.CodigoModalidade = "1";     //Código do Produto utilizado pelo Cliente para cálculo do código de barras 
        objParam.CodigoBeneficiarioCliente = "";
        objParam.CodigoBeneficiarioClienteDigito = "";


        DataSet ds = new System.Data.DataSet();
        StringBuilder sd = new StringBuilder();

        //Código Beneficiario
        sd.Append(string.Format("select bacp_valu  as Codigo_Beneficiario from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'",
            Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey), "caixa_240_CodigoBeneficiario"));
        ds = myConexao.Carregar_DataSet(sd.ToString());
        // Reads the first matching row; a missing parameter row throws and becomes a failure
        // reply.
        objParam.CodigoBeneficiarioCliente = ds.Tables[0].Rows[0]["Codigo_Beneficiario"].ToString();
        //Calcula Proximo Nosso Numero
        ds = new System.Data.DataSet();
        sd = new StringBuilder();
        // T-SQL SUBSTRING starting at 0 with length 16 returns the first 15 characters. The
        // maximum plus 1 is padded to 15 digits, so a stored value of 41 gives fourteen zeros
        // followed by 42.
        sd.Append(string.Format(@"select 
            format(Max(substring(isnull(bacp_valu, 0),0,16)) + 1,'000000000000000') as Proximo_Nosso_Numero from Bank_Account_CNABParameters where bacp_bacc_Fkey='{0}' and bacp_cnpa_Fkey='{1}'",
                                        Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey),
                                        "caixa_240_SequencialNossoNum"));
        ds = myConexao.Carregar_DataSet(sd.ToString());
        objParam.NossoNumero = ds.Tables[0].Rows[0]["Proximo_Nosso_Numero"].ToString();

        //Gera codigo de barra do boleto
        string sNossoNumeroCalculado = string.Empty;
        string sCampoLivre = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Codigo_Barra(objParam, ref sNossoNumeroCalculado);
        // The barcode is stored on the parameter object before the digit line is built from it.
        objParam.CodigoBarra = sCampoLivre;
        //Gera Linha Digitavel
        string sLinhaDigitavel = BriveVan.Objetos.CNAB.CAIXA.clsBoleto.Linha_Digitavel(objParam, ref sNossoNumeroCalculado);
        // Cuts the 47-character digit line into groups separated by dots and spaces: 5.5 5.6 5.6,
        // then one character, then 14. For example positions 0-4, ".", 5-9, " ", 10-14, and so on.
        // A line shorter than 47 throws.
        sLinhaDigitavel = sLinhaDigitavel.Substring(0, 5) + "." + sLinhaDigitavel.Substring(5, 5) + " " + sLinhaDigitavel.Substring(10, 5) + "." + sLinhaDigitavel.Substring(15, 6) + " " + sLinhaDigitavel.Substring(21, 5) + "." + sLinhaDigitavel.Substring(26, 6) + " " + sLinhaDigitavel.Substring(32, 1) + " " + sLinhaDigitavel.Substring(33, 14);
        string sMsgCorpo = "teste corpo do boleto";
        string sMsgJuros = "teste mensagem de mora";
        string sMsgMulta = "teste mensagem de multa";
        // These texts replace the placeholders just assigned; every title gets the same three
        // fixed texts.
        sMsgCorpo = "Não conceder desconto.";
          sMsgJuros = "Após Venc. mora de 0,16 % ao dia.";
          sMsgMulta = "Protesto no 3º dia após vencimento.";
        sd = new StringBuilder();
        // Here the counter is saved before the title update, the reverse of the other boleto
        // commands, so a failing title update still leaves the counter advanced.
        sd.Append(string.Format(@"update Bank_Account_CNABParameters set bacp_valu = '{0}' 
                                     where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
            Sql_Texto(objParam.NossoNumero),
            Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey),
            "caixa_240_SequencialNossoNum"));
        myConexao.Executar_Sql(sd.ToString());
        sd = new StringBuilder();
        sd.Append(string.Format(@"update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}', 
                tore_boleto_nosso_numero='{2}', 
                tore_boleto_msg_corpo='{3}', 
                tore_msg_mora ='{4}', 
                tore_msg_multa ='{5}', tore_boleto_carteira='{6}' 
                where  tore_pkey = '{7}' ",
        Sql_Texto(sLinhaDigitavel), Sql_Texto(sCampoLivre), Sql_Texto(sNossoNumeroCalculado), Sql_Texto(sMsgCorpo), Sql_Texto(sMsgJuros), Sql_Texto(sMsgMulta), Sql_Texto(objParam.Carteira), Sql_Texto(objTitulo.ID)));

        myConexao.Executar_Sql(sd.ToString());
        Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB CAIXA!" + ex.Message);
        throw;
      }
    }

    /// <summary>
    /// Same branch-run remittance grouping, using this bank's 240 builder and the account of the
    /// title loaded last.
    /// </summary>
    private void Cmd_GERAR_CAIXA_REMESSA_240(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sCaminho = string.Empty;
        //Busca Informacoes sobre os titulos a receber
        List<clsTitulo_Receber> listTitulos = new List<clsTitulo_Receber>();
        List<clsTitulo_Receber> listTitulosPorEmpresa = new List<clsTitulo_Receber>();
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        string[] arrTituloID = objMensagem.Envio_Valor.Split(';');

        foreach (string obj in arrTituloID)
        {
          if (obj.Trim() != String.Empty)
          {
            objTitulo = new clsTitulo_Receber(mySessao, myConexao);
            objTitulo.ID = obj;
            objTitulo.Carregar();
            listTitulos.Add(objTitulo);
          }

        }
        clsConta_Bancaria objBancaria = new clsConta_Bancaria(mySessao, myConexao);
        clsTitulo_Receber[] arrTitulosOrdenado = listTitulos.OrderBy(s => s.Filial.ID).ToArray(); ;
        string sEmpresaAtual = "";

        bool bFirst = true;

        foreach (clsTitulo_Receber obj in arrTitulosOrdenado)
        {
          if (bFirst)
          {
            sEmpresaAtual = obj.Filial.ID;
            bFirst = false;
          }
          if (obj.Filial.ID == sEmpresaAtual)
          {
            listTitulosPorEmpresa.Add(obj);
          }
          else
          {
            //Busca os dados da conta
            objBancaria = new clsConta_Bancaria(mySessao, myConexao);
            objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
            objBancaria.Carregar();
            sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";
            BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 objCaixa_arquivo = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
            string sSaida = objCaixa_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);

            Salvar_Retorno(objMensagem, true, sSaida);

            listTitulosPorEmpresa = new List<clsTitulo_Receber>();
            listTitulosPorEmpresa.Add(obj);
            bFirst = true;
            if (bFirst)
            {
              sEmpresaAtual = obj.Filial.ID;
              bFirst = false;
            }
          }
        }
        if (listTitulosPorEmpresa.Count > 0)
        {
          //Busca os dados da conta
          objBancaria = new clsConta_Bancaria(mySessao, myConexao);
          objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
          objBancaria.Carregar();
          sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

          BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 objCaixa_arquivo = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
          string sSaida = objCaixa_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);
          Salvar_Retorno(objMensagem, true, sSaida);

        }
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB CAIXA!" + ex.Message);
        throw;

      }
    }
    /// <summary>
    /// Flattens this bank's 240 return into the same 12-field layout, with the same fallback from
    /// credit date to occurrence date.
    /// </summary>
    private void Cmd_GERAR_CAIXA_RETORNO_240(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sText = objMensagem.Envio_Valor;

        CALTARIX.Bancario.CNAB.CAIXA.C240.clsRetorno_Cnab objRetorno = new CALTARIX.Bancario.CNAB.CAIXA.C240.clsRetorno_Cnab();
        BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240 objCaixa_arquivo = new BriveVan.Objetos.CNAB.CAIXA.C240.clsCnab_Caixa_240();
        objCaixa_arquivo.Montar_Classe_Retorno(sText, objRetorno);

        DateTime dtDataCredit,
                dtDataOcorrencia;
        double dblValorTitulo = 0,
                dblValor_Pago = 0,
                dblAcrescimo_Total = 0,
                dblSomaDoAbatimento = 0,
                dblDesconto = 0,
                dblOutrasDespesas = 0;
        string sCodigoMovimento = string.Empty,
                sCodigoMovimentoRetorno = string.Empty,
                sNumero_Documento = string.Empty,
                sIdentEmpresa = string.Empty,
                sNossoNumero = string.Empty;




        string sRetornoVetorizado = "";

        sRetornoVetorizado = "#";

        foreach (CALTARIX.Bancario.CNAB.CAIXA.C240.clsSeguimentos objSg in objRetorno.Seguimentos)
        {
          sNumero_Documento = objSg.Registro_Detalhe_Seg_T.Numero_Documento;
          sNossoNumero = objSg.Registro_Detalhe_Seg_T.Nosso_Numero;
          sIdentEmpresa = objSg.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
          dblValorTitulo = objSg.Registro_Detalhe_Seg_T.Valor_Titulo;
          sCodigoMovimento = ((int)objSg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
          sCodigoMovimentoRetorno = objSg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();
          dblValor_Pago = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
          dblAcrescimo_Total = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
          dblSomaDoAbatimento = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
          dblDesconto = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
          dblOutrasDespesas = objSg.Registro_Detalhe_Seg_U.Outras_Despesas;
          dtDataCredit = objSg.Registro_Detalhe_Seg_U.Data_Credito;
          dtDataOcorrencia = objSg.Registro_Detalhe_Seg_U.Data_Ocorrencia;



          if (dtDataCredit.ToString("dd/MM/yyyy") == "01/01/0001") sRetornoVetorizado = sRetornoVetorizado + dtDataOcorrencia.ToString("dd/MM/yyyy") + "|"; else sRetornoVetorizado = sRetornoVetorizado + dtDataCredit.ToString("dd/MM/yyyy") + "|";
          sRetornoVetorizado = sRetornoVetorizado + sNumero_Documento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sIdentEmpresa.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblValorTitulo.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sCodigoMovimento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sCodigoMovimentoRetorno.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblValor_Pago.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblAcrescimo_Total.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblSomaDoAbatimento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblDesconto.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblOutrasDespesas.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sNossoNumero.ToString().Trim() + "|";


          sRetornoVetorizado = sRetornoVetorizado + "#";




        }





        Salvar_Retorno(objMensagem, true, sRetornoVetorizado);

      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SICOOB!" + ex.Message);
        throw;

      }
    }
    // para o sofisa
    public void Cmd_GERAR_SOFISA_BOLETO(clsInterop_Mensagem objMensagem)
    {
      // Parameter-driven boleto flow. The carteira comes from a parameter and the sequence is
      // parsed as a 64-bit integer.
      try
      {
        //Busca os dados do titulo e conta bancaria                
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        objTitulo.ID = objMensagem.Envio_Valor;
        objTitulo.Carregar();
        clsConta_Bancaria objBancaria = new clsConta_Bancaria(mySessao, myConexao);
        objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
        objBancaria.Carregar();

        CALTARIX.Bancario.CNAB.SOFISA.Boleto_Parametro objParam = new CALTARIX.Bancario.CNAB.SOFISA.Boleto_Parametro();
        //Compensação Bancaria
        objParam.Compensacao = "637";
        objParam.Moeda = "9";
        objParam.Carteira = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_CodigoCarteira", objBancaria.Pkey.ToString()).Valor;
        objParam.Vencimento = objTitulo.Vencimento_Atual;
        objParam.Emissao = objTitulo.Data_Emissao;
        objParam.ValorBoleto = objTitulo.Valor_Liquido.CALTARIX_Pegar_Numero_Largura_Fixa(2, 10);


        StringBuilder sd = new StringBuilder();

        //Parametros 
        objParam.CodigoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_CodigoBeneficiario", objBancaria.Pkey.ToString()).Valor;
        objParam.CodigoBeneficiarioCliente = objParam.CodigoBeneficiarioCliente.Substring(0, objParam.CodigoBeneficiarioCliente.Length - 1);
        objParam.DigitoBeneficiarioCliente = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_CodigoBeneficiario", objBancaria.Pkey.ToString()).Valor;
        objParam.DigitoBeneficiarioCliente = objParam.DigitoBeneficiarioCliente.Substring(objParam.DigitoBeneficiarioCliente.Length - 1, 1);
        // Counter plus 1 padded to twelve digits, so "41" gives "000000000042". Int64 allows
        // counters above the Int32 range.
        objParam.NossoNumero = (Convert.ToInt64(BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_SequencialNossoNum", objBancaria.Pkey.ToString()).Valor) + 1).ToString("000000000000");


        //Gera codigo de barra do boleto
        string sCampoLivre = BriveVan.Objetos.CNAB.SOFISA.clsBoleto.Codigo_Barra(objParam);
        //Gera Linha Digitavel
        string sLinhaDigitavel = BriveVan.Objetos.CNAB.SOFISA.clsBoleto.Linha_Digitavel(objParam);
        string sMsgCorpo = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_ObsInfo5Corpo", objBancaria.Pkey.ToString()).Valor;
        string sMsgJuros = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_ObsInformacao6Mora", objBancaria.Pkey.ToString()).Valor;
        string sMsgMulta = BriveVan.Objetos.CNAB.clsParametro.Pegar(myConexao, "sofisa_240_ObsInfo7Multa", objBancaria.Pkey.ToString()).Valor;
        sd = new StringBuilder();
        sd.Append(string.Format(@"update Account_ToReceive set tore_boleto_ipte = '{0}', tore_boleto_barras = '{1}', 
                tore_boleto_nosso_numero='{2}', 
                tore_boleto_msg_corpo='{3}', 
                tore_msg_mora ='{4}', 
                tore_msg_multa ='{5}', tore_boleto_carteira='{6}' 
                where  tore_pkey = '{7}' ",
        Sql_Texto(sLinhaDigitavel), Sql_Texto(sCampoLivre), Sql_Texto(objParam.NossoNumeroCalculado), Sql_Texto(sMsgCorpo), Sql_Texto(sMsgJuros), Sql_Texto(sMsgMulta), Sql_Texto(objParam.Carteira), Sql_Texto(objTitulo.ID)));

        myConexao.Executar_Sql(sd.ToString());
        sd = new StringBuilder();
        sd.Append(string.Format(@"update Bank_Account_CNABParameters set bacp_valu = '{0}' 
                                     where bacp_bacc_Fkey='{1}' and bacp_cnpa_Fkey='{2}'",
            Sql_Texto(objParam.NossoNumero),
            Sql_Texto(objTitulo.Tore_Boleto_Bacc_Fkey),
            "sofisa_240_SequencialNossoNum"));
        // Stores the plain counter after the title update.
        myConexao.Executar_Sql(sd.ToString());
        Salvar_Retorno(objMensagem, true, "Titulos Gerados com Sucesso!");
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
        throw;
      }
    }

    /// <summary>
    /// Same branch-run remittance grouping with this bank's 240 builder; one success reply is saved
    /// per run.
    /// </summary>
    private void Cmd_GERAR_SOFISA_REMESSA_240(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sCaminho = string.Empty;
        //Busca Informacoes sobre os titulos a receber
        List<clsTitulo_Receber> listTitulos = new List<clsTitulo_Receber>();
        List<clsTitulo_Receber> listTitulosPorEmpresa = new List<clsTitulo_Receber>();
        clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
        string[] arrTituloID = objMensagem.Envio_Valor.Split(';');

        foreach (string obj in arrTituloID)
        {
          if (obj.Trim() != String.Empty)
          {
            objTitulo = new clsTitulo_Receber(mySessao, myConexao);
            objTitulo.ID = obj;
            objTitulo.Carregar();
            listTitulos.Add(objTitulo);
          }

        }
        clsConta_Bancaria objBancaria = new clsConta_Bancaria(mySessao, myConexao);
        clsTitulo_Receber[] arrTitulosOrdenado = listTitulos.OrderBy(s => s.Filial.ID).ToArray(); ;
        string sEmpresaAtual = "";

        bool bFirst = true;

        foreach (clsTitulo_Receber obj in arrTitulosOrdenado)
        {
          if (bFirst)
          {
            sEmpresaAtual = obj.Filial.ID;
            bFirst = false;
          }
          if (obj.Filial.ID == sEmpresaAtual)
          {
            listTitulosPorEmpresa.Add(obj);
          }
          else
          {
            //Busca os dados da conta
            objBancaria = new clsConta_Bancaria(mySessao, myConexao);
            objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
            objBancaria.Carregar();
            sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";
            BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240 objBBrasil_arquivo = new BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240();
            string sSaida = objBBrasil_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);

            Salvar_Retorno(objMensagem, true, sSaida);

            listTitulosPorEmpresa = new List<clsTitulo_Receber>();
            listTitulosPorEmpresa.Add(obj);
            bFirst = true;
            if (bFirst)
            {
              sEmpresaAtual = obj.Filial.ID;
              bFirst = false;
            }
          }
        }
        if (listTitulosPorEmpresa.Count > 0)
        {
          //Busca os dados da conta
          objBancaria = new clsConta_Bancaria(mySessao, myConexao);
          objBancaria.Pkey = objTitulo.Tore_Boleto_Bacc_Fkey;
          objBancaria.Carregar();
          sCaminho = objBancaria.Caminho_CNAB + objBancaria.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

          BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240 objBBrasil_arquivo = new BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240();
          string sSaida = objBBrasil_arquivo.Montar_Arquivo_Remessa(myConexao, sCaminho, listTitulosPorEmpresa, objBancaria);
          Salvar_Retorno(objMensagem, true, sSaida);

        }
      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
        throw;

      }
    }
    /// <summary>
    /// Flattens this bank's 240 return into the common 12-field '#'/'|' string and saves it as a
    /// single success reply.
    /// </summary>
    private void Cmd_GERAR_SOFISA_RETORNO_240(clsInterop_Mensagem objMensagem)
    {
      try
      {
        string sText = objMensagem.Envio_Valor;

        CALTARIX.Bancario.CNAB.SOFISA.C240.clsRetorno_Cnab objRetorno = new CALTARIX.Bancario.CNAB.SOFISA.C240.clsRetorno_Cnab();
        BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240 objBBrasil_arquivo = new BriveVan.Objetos.CNAB.SOFISA.C240.clsCnab_Sofisa_240();
        objBBrasil_arquivo.Montar_Classe_Retorno(sText, objRetorno);

        DateTime dtDataCredit,
                dtDataOcorrencia;
        double dblValorTitulo = 0,
                dblValor_Pago = 0,
                dblAcrescimo_Total = 0,
                dblSomaDoAbatimento = 0,
                dblDesconto = 0,
                dblOutrasDespesas = 0;
        string sCodigoMovimento = string.Empty,
                sCodigoMovimentoRetorno = string.Empty,
                sNumero_Documento = string.Empty,
                sIdentEmpresa = string.Empty,
                sNossoNumero = string.Empty;




        string sRetornoVetorizado = "";

        sRetornoVetorizado = "#";

        foreach (CALTARIX.Bancario.CNAB.SOFISA.C240.clsSeguimentos objSg in objRetorno.Seguimentos)
        {
          sNumero_Documento = objSg.Registro_Detalhe_Seg_T.Numero_Documento;
          sNossoNumero = objSg.Registro_Detalhe_Seg_T.Nosso_Numero;
          sIdentEmpresa = objSg.Registro_Detalhe_Seg_T.Identificacao_Titulo_Empresa;
          dblValorTitulo = objSg.Registro_Detalhe_Seg_T.Valor_Titulo;
          sCodigoMovimento = ((int)objSg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno).ToString("00");
          sCodigoMovimentoRetorno = objSg.Registro_Detalhe_Seg_T.Servico.Cod_Mov_Retorno.ToString();
          dblValor_Pago = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Valor_Pago;
          dblAcrescimo_Total = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Acrescimo;
          dblSomaDoAbatimento = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Abatimento;
          dblDesconto = objSg.Registro_Detalhe_Seg_U.Dados_Titulo_Desconto;
          dblOutrasDespesas = objSg.Registro_Detalhe_Seg_U.Outras_Despesas;
          dtDataCredit = objSg.Registro_Detalhe_Seg_U.Data_Credito;
          dtDataOcorrencia = objSg.Registro_Detalhe_Seg_U.Data_Ocorrencia;



          if (dtDataCredit.ToString("dd/MM/yyyy") == "01/01/0001") sRetornoVetorizado = sRetornoVetorizado + dtDataOcorrencia.ToString("dd/MM/yyyy") + "|"; else sRetornoVetorizado = sRetornoVetorizado + dtDataCredit.ToString("dd/MM/yyyy") + "|";
          sRetornoVetorizado = sRetornoVetorizado + sNumero_Documento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sIdentEmpresa.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblValorTitulo.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sCodigoMovimento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sCodigoMovimentoRetorno.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblValor_Pago.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblAcrescimo_Total.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblSomaDoAbatimento.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblDesconto.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + dblOutrasDespesas.ToString().Trim() + "|";
          sRetornoVetorizado = sRetornoVetorizado + sNossoNumero.ToString().Trim() + "|";


          sRetornoVetorizado = sRetornoVetorizado + "#";

        }





        Salvar_Retorno(objMensagem, true, sRetornoVetorizado);

      }
      catch (Exception ex)
      {
        Salvar_Retorno(objMensagem, false, "FALHA! NÃO FOI POSSÍVEL GERAR O CNAB SOFISA!" + ex.Message);
        throw;

      }
    }


    #endregion

    #endregion

    #endregion


  }
}
