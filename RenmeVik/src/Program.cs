/*
 * Reads command-line switches into the shared SQL logon settings and a few local values, then runs
 * exactly one command and exits. Image resizing and the database listing run before any logon
 * checks. Every other path needs server, user, database, message ID and /cpduser, then loads keys,
 * unlocks the platform, copies the logon into GlobalUtil and wires message and duplicate-file
 * events. Three IDs then run directly; any other ID is looked up as a request message whose
 * Assunto picks a Cmd_ handler. Most handlers split Envio_Valor on '|', call a module routine with
 * the Util.Logon fields, and write the outcome back through clsInterop.Salvar_Retorno as a success
 * flag plus text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using CALTARIX.Extensions;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

using CALTARIX;
using Funcoes = CALTARIX.Funcoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Interop;
using CALTARIX.GALNONOR.Std;
using Chilkat;
using BriveVan.Global;
using CALTARIX.Winforms;
using CALTARIX.Exceptions;
using BriveVan.Producao.Codigo_Inteligente;
using CALTARIX.IO;
using BriveVan.Objetos.Repositorio;
using clsSessao = BriveVan.Objetos.clsSessao;


namespace RenmeVik
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            // These hold the switch values; a switch that is absent keeps its default, so a resize
            // without /largura or /altura passes 0 for that size.
            string dSrv_Vinculacao_Msg_ID = string.Empty;
            string dSrv_Import_Serie = string.Empty;
            string dSrv_Import_Serie_Alt = string.Empty;
            int dSrv_Image_Width = 0;
            int dSrv_Image_Height = 0;
            string dSrv_BI_ID = string.Empty;
            string dSrv_BI_ExportPath = string.Empty;

            // Both calls must run before any window or message box is created;
            // SetCompatibleTextRenderingDefault throws InvalidOperationException once the first
            // window exists, which is why they come before the argument checks that may show a
            // dialog.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            // Enabling form skins and setting the default DevExpress skin here means every form
            // and dialog opened later by any handler uses that look.
            SkinManager.EnableFormSkins();
            
            UserLookAndFeel.Default.SetSkinStyle("Office 2010 Blue");

            // Parametros Linha comando.
            if (Args.Length != 0)
            {
                // Each argument is tested against the switches in order and the first prefix that
                // matches wins; unknown arguments are ignored, and a repeated switch keeps its
                // last value. Both sides are uppercased, so the prefix is case-insensitive but the
                // value keeps its case: "/SERVER:Host1" matches "/server:" and Substring(8) yields
                // "Host1".
                for (int k = 0; k <= Args.Length - 1; k++)
                {
                    if (Funcoes.Texto.Pegar_Esquerda(Args[k], 8).ToUpper() == "/server:".ToUpper())
                    {
                        Util.Logon.SQL_Servidor = Args[k].Substring(8);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 6).ToUpper() == "/user:".ToUpper())
                    {
                        Util.Logon.SQL_Usuario = Args[k].Substring(6);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 6).ToUpper() == "/pass:".ToUpper())
                    {
                        Util.Logon.SQL_Senha = Args[k].Substring(6);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 4).ToUpper() == "/db:".ToUpper())
                    {
                        Util.Logon.SQL_Banco_Dados = Args[k].Substring(4);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 7).ToUpper() == "/msgid:".ToUpper())
                    {
                        dSrv_Vinculacao_Msg_ID = Args[k].Substring(7);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 9).ToUpper() == "/cpduser:".ToUpper())
                    {
                        // The /cpduser value becomes the user passed to every module routine and
                        // is the ID of the user object built for message lookup.
                        Util.Logon.Usuario = Args[k].Substring(9);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 10).ToUpper() == "/sessa_id:".ToUpper())
                    {
                        // Only the quick system and service matrix handlers read this session ID;
                        // the repository upload takes its own session ID from the message.
                        Util.Logon.Sessao_ID = Args[k].Substring(10);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 4).ToUpper() == "/in:".ToUpper())
                    {
                        dSrv_Import_Serie = Args[k].Substring(4);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 5).ToUpper() == "/out:".ToUpper())
                    {
                        dSrv_Import_Serie_Alt = Args[k].Substring(5);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 9).ToUpper() == "/largura:".ToUpper())
                    {
                        // Convert.ToInt16 throws on text that is not a whole number from -32768 to
                        // 32767, and this loop has no try, so such a value ends the run before any
                        // command.
                        dSrv_Image_Width = Convert.ToInt16(Args[k].Substring(9));
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 8).ToUpper() == "/altura:".ToUpper())
                    {
                        dSrv_Image_Height = Convert.ToInt16(Args[k].Substring(8));
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 7).ToUpper() == "/bi_id:".ToUpper())
                    {
                        dSrv_BI_ID = Args[k].Substring(7);
                    }
                    else if (Funcoes.Texto.Pegar_Esquerda(Args[k], 16).ToUpper() == "/bi_export_path:".ToUpper())
                    {
                        dSrv_BI_ExportPath = Args[k].Substring(16);
                    }
                }
            }
            else
            {
                // With no arguments at all, the module only shows this warning with its build
                // stamp and stops.
                System.Windows.Forms.MessageBox.Show(string.Format("Este módulo é integrado a outro software e não pode ser executado separadamente.\n\n{0}", "BUILD: 30/09/2025 15:00"), "CALTARIX Sistemas - CALTARIX Conector de Plataformas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Application.Exit runs before any message loop has started, so it is the return
                // that actually ends Main.
                System.Windows.Forms.Application.Exit();
                return;
            }

            /*Comandos que não precisam de nenhum dado de entrada:*/
            //Processar redimensionamento de
            //imagem
            if ((dSrv_Vinculacao_Msg_ID.Trim().ToUpper() == "IMG_RESIZE"))
            {
                try
                {
                    // The source is loaded, resized by Redimensionar_Total_e_Completar and written
                    // as JPEG whatever extension /out has; both images are disposed only after
                    // Save returns.
                    Image _imgBase = Image.FromFile(dSrv_Import_Serie);

                    Image _imgFinal = Funcoes.Imagens.Redimensionar_Total_e_Completar(_imgBase, dSrv_Image_Width, dSrv_Image_Height);
                    _imgFinal.Save(dSrv_Import_Serie_Alt, System.Drawing.Imaging.ImageFormat.Jpeg);
                    _imgBase.Dispose();
                    _imgFinal.Dispose();


                    System.Windows.Forms.Application.Exit();
                }
                catch (Exception ex)
                {
                    // Any failure in loading, resizing or saving is shown on the error screen; the
                    // process then exits.
                    Util.Mensagem.Erros.Exibir_Tela_Erro(Erros.Traduzir_Erro(ex));
                    System.Windows.Forms.Application.Exit();
                    return;
                }

                return;
            }
            //Buscar relação de databases
            //existentes no XML
            else if ((dSrv_Vinculacao_Msg_ID.Trim().ToUpper() == "GET_DBS_123098KLSDS9A8D908JKAD9890KLAJDLJAS"))
            {
                Cmd_Pegar_Databases();
                System.Windows.Forms.Application.Exit();
                return;
            }

            /************************************************************
             * 
             * ABAIXO OS PASSOS QUE SÓ DEVEM SER EXECUTADOS SE UMA
             * MENSAGEM DE PROCESSAMENTO FOR RECEBIDA. ESSES É MAIS
             * COMPLETO POIS A LOGAR OK, O EXECUTÁVEL DEVERÁ PROCESSAR
             * O COMANDO E DEVOLVER A MENSAGME ATRAVÉS DA BASE!
             */ 
            // Processar integração
            else if ((Util.Logon.SQL_Servidor == string.Empty) || (Util.Logon.SQL_Usuario == string.Empty) || (Util.Logon.SQL_Banco_Dados == string.Empty) || (dSrv_Vinculacao_Msg_ID == string.Empty) || (Util.Logon.Usuario == string.Empty))
            {
                System.Windows.Forms.MessageBox.Show("Os parâmetros fornecidos não respeitam o protocolo de interoperabilidade estabelecido por este módulo.", "CALTARIX Sistemas - CALTARIX Conector de Plataformas", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Windows.Forms.Application.Exit();
                return;
            }

            //Que não precisam de conexao com a plataforma, apenas redirecionar o nome do banco para a conexão atual:
            if (GlobalUtil.LoadKeys(Application.StartupPath) != null)
            {
                System.Windows.Forms.Application.Exit();
                return;
            }
            // Desbloquear receives a fixed string; Cmd_Pegar_Databases repeats this call and
            // LoadKeys because its branch returns before reaching here.
            GlobalUtil.Desbloquear("hTRPJKygx7IqAgepBRytJswvfZh0uNnAbcMy4BkdpZb+A+Fzji/Vkg==");
            // Module code that reads GlobalUtil.Logon gets the same connection settings that came
            // from the command line.
            GlobalUtil.Logon.SQL_Servidor = Util.Logon.SQL_Servidor;
            GlobalUtil.Logon.SQL_Usuario = Util.Logon.SQL_Usuario;
            GlobalUtil.Logon.SQL_Senha = Util.Logon.SQL_Senha;
            GlobalUtil.Logon.SQL_Banco_Dados = Util.Logon.SQL_Banco_Dados;

            //Mostrar mensagens na linha de comando
            GlobalUtil.Mensagem.Executar_Exibir_Aviso += (s, e) => { if (e.Parent == null) Util.Mensagem.Exibir_Aviso(e.Mensagem); else Util.Mensagem.Exibir_Aviso(e.Mensagem, (Control)e.Parent); };
            GlobalUtil.Mensagem.Executar_Exibir_Informacao += (s, e) => { if (e.Parent == null) Util.Mensagem.Exibir_Informacao(e.Mensagem); else Util.Mensagem.Exibir_Informacao(e.Mensagem, (Control)e.Parent); };
            GlobalUtil.Mensagem.Executar_Exibir_Erro += (s, e) => { if (e.Parent == null) Util.Mensagem.Exibir_Erro(e.Mensagem); else Util.Mensagem.Exibir_Erro(e.Mensagem, (Control)e.Parent); };
            // The yes/no answer is converted by CastDialogResult and handed back through
            // e.Retorno, which is how the raiser learns the choice.
            GlobalUtil.Mensagem.Executar_Exibir_Pergunta_Sim_Nao += (s, e) => { if (e.Parent == null) e.Retorno = BriveVan.Componentes.Util.Windows.CastDialogResult(Util.Mensagem.Exibir_Pergunta_Sim_Nao(e.Mensagem)); else e.Retorno = BriveVan.Componentes.Util.Windows.CastDialogResult(Util.Mensagem.Exibir_Pergunta_Sim_Nao(e.Mensagem, (Control)e.Parent)); };

            // Escutador de duplicadas
            bool myDuplicacao_Repetir_Acao = false;
            // These two locals are captured by the handler below and so persist across every
            // duplicate-file event in this process; until a dialog answers, the remembered action
            // is Substituir.
            clsArquivo.eAcao_Arquivo_Duplicado myDuplicacao_Ultima_Acao = clsArquivo.eAcao_Arquivo_Duplicado.Substituir;
            Repositorio.CALTARIX_Upload_Arquivo_Duplicado += (s, e) =>
            {
                // A new session tag starts a new batch: the tag is recorded and the repeat flag
                // cleared, so the first duplicate in each batch always asks again.
                if (Repositorio.CALTARIX_Session_Tag != Repositorio.CALTARIX_Last_Session_Tag)
                {
                    Repositorio.CALTARIX_Last_Session_Tag = Repositorio.CALTARIX_Session_Tag;
                    myDuplicacao_Repetir_Acao = false;
                }

                if (!myDuplicacao_Repetir_Acao)
                {
                    // The dialog gets the event arguments and blocks until closed; its answer and
                    // its repeat checkbox decide this file and, if repeat is set, later ones.
                    BriveVan.Componentes.Repositorio.frmArquivo_Duplicado _frmDupArq = new BriveVan.Componentes.Repositorio.frmArquivo_Duplicado(e);
                    _frmDupArq.ShowDialog();

                    // An answer other than Substituir or Cancelar leaves e.Acao_Duplicacao as the
                    // raiser set it, and that value still becomes the remembered action.
                    if (_frmDupArq.CALTARIX_Retorno == BriveVan.Componentes.Repositorio.frmArquivo_Duplicado.eRetorno.Substituir)
                        e.Acao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Substituir;
                    else if (_frmDupArq.CALTARIX_Retorno == BriveVan.Componentes.Repositorio.frmArquivo_Duplicado.eRetorno.Cancelar)
                    {
                        e.Acao_Duplicacao = clsArquivo.eAcao_Arquivo_Duplicado.Pular_Arquivo_Duplicado;
                        e.Acao_Mensagem_Cancelamento = "Usuário solicitou pular arquivo duplicado.";
                    }

                    // With repeat chosen, later duplicates under the same session tag take the
                    // else branch and reuse the stored action without showing the dialog.
                    myDuplicacao_Repetir_Acao = _frmDupArq.CALTARIX_Repetir_Resposta;
                    myDuplicacao_Ultima_Acao = e.Acao_Duplicacao;
                }
                else
                {
                    e.Acao_Duplicacao = myDuplicacao_Ultima_Acao;
                }   
            };

           //Desbloquear licença de funcionamento
            Chilkat.Global glob = new Chilkat.Global();
            // The library bundle is unlocked once per process, before any of the commands below
            // run.
            bool ResultadoLicenca = glob.UnlockBundle(GlobalUtil.ChillKey);

            // These three IDs run without loading a request message; BI_EXPORT returns without
            // calling Application.Exit and prints its result to the console instead.
            if (dSrv_Vinculacao_Msg_ID.Trim().ToUpper() == "ALRERA_ENVIO")
            {
                Cmd_Alrera_Drummer_Envio();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (dSrv_Vinculacao_Msg_ID.Trim().ToUpper() == "ALRERA_RETORNO")
            {
                Cmd_Alrera_Drummer_Retorno();
                System.Windows.Forms.Application.Exit();
                return;
            }
            else if (dSrv_Vinculacao_Msg_ID.Trim().ToUpper() == "BI_EXPORT")
            {
                Cmd_BI_Export(dSrv_BI_ID, dSrv_BI_ExportPath);
                return;
            }

            // This connection is used only to load the request message and for the fallback
            // Executar_Acao; handlers that need the database open their own or pass the logon
            // fields to module routines.
            CALTARIX.ConexaoSqlClient _CALTARIXCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsUsuario _objUsuario = new clsUsuario(_CALTARIXCon);
            _objUsuario.ID = Util.Logon.Usuario;
            BriveVan.Objetos.clsSessao _objSessao = new clsSessao(_objUsuario, _CALTARIXCon);

            //A sessão do conector é sempre zero, pois os objetos de interação terão sempre
            //a opção de marcar se está sendo executado na execução via linha de comando
            _objSessao.ID = "0";

            // The /msgid value is loaded as a request-type message; if Carregar_Por_Mensagem
            // returns false, nothing is dispatched, no return is written and the process just
            // closes the connection and exits.
            clsInterop_Mensagem _Mensagem = new clsInterop_Mensagem(_objSessao, _CALTARIXCon);
            if (_Mensagem.Carregar_Por_Mensagem(dSrv_Vinculacao_Msg_ID, clsInterop_Mensagem.eInterop_Mensagem_Tipo.Requisicao))
            {
                BriveVan.Objetos.Interop.clsInterop dInterop = new clsInterop(_objSessao, _CALTARIXCon);

                //Webcam de pessoas, produtos e outros:
                if (_Mensagem.Assunto == "CAPTURAR_WEBCAM")
                {
                    Cmd_CAPTURAR_WEBCAM(_Mensagem);
                }
                //Envio de codebar para geração de QRCode da sefaz:
                else if (_Mensagem.Assunto == "CODIFICAR_QRCODE")
                {
                    Cmd_CODIFICAR_QRCODE(_Mensagem);
                }
                //Busca de dados de CNPJ na receita federal:
                else if (_Mensagem.Assunto == "RECEITAWS")
                {
                    Cmd_RECEITAWS(_Mensagem);
                }
                //Busca de dados de CEP nos correios:
                else if (_Mensagem.Assunto == "CEPSOAWS")
                {
                    Cmd_CEPSOAWS(_Mensagem, true);
                }
                else if (_Mensagem.Assunto == "CEPSOAWS_RESUMIDO")
                {
                    Cmd_CEPSOAWS(_Mensagem, false);
                }
                else if (_Mensagem.Assunto == "FENVETOR_F6")
                {
                    Cmd_FENVETOR_F6(_Mensagem);
                }
                else if (_Mensagem.Assunto == "AZ_CONSULTAR_SALDO_RESUMIDO")
                {
                    Cmd_AZ_CONSULTAR_SALDO_RESUMIDO(_Mensagem);
                }
                else if (_Mensagem.Assunto == "AZ_QUICK_SYSTEM")
                {
                    Cmd_AZ_QUICK_SYSTEM(_Mensagem);
                }
                else if (_Mensagem.Assunto == "AZ_MATRIZ_SERVICOS_PV")
                {
                    Cmd_AZ_MATRIZ_SERVICOS_PV(_Mensagem);
                }
                else if (_Mensagem.Assunto == "REPOSITORIO_UPLOAD")
                {
                    Cmd_GERAR_Repositorio_Upload(_Mensagem);
                }
                else if (_Mensagem.Assunto == "D4SIGN_SEND")
                {
                    Cmd_FENVETOR_D4Sign_Send(_Mensagem);
                }
                else if (_Mensagem.Assunto == "DORDADEX_PROPOSTA_TECNICA")
                {
                    Cmd_DORDADEX_Proposta_Tecnica(_Mensagem);
                }
                else if (_Mensagem.Assunto == "REQU_ANEXOS")
                {
                    Cmd_Requisicao_Anexo(_Mensagem);
                }
                else if (_Mensagem.Assunto == "ALRERA_GERADOR")
                {
                    Cmd_Alrera_Gerador(_Mensagem);
                }
                else if (_Mensagem.Assunto == "HP_GERADOR")
                {
                    Cmd_HP_Gerador(_Mensagem);
                }
                else if (_Mensagem.Assunto == "ZALVEREN_GERADOR")
                {
                    Cmd_ZALVEREN_Gerador(_Mensagem);
                }
                else if (_Mensagem.Assunto == "FENBEVO_GERADOR")
                {
                    Cmd_FENBEVO_Gerador(_Mensagem);
                }
                else if (_Mensagem.Assunto == "PV_CENTRAL_INFO")
                {
                    Cmd_PV_Central_Info(_Mensagem);
                }
                else if (_Mensagem.Assunto == "ORC_CENTRAL_INFO")
                {
                    Cmd_ORC_Central_Info(_Mensagem);
                }
                else if (_Mensagem.Assunto == "CLI_CENTRAL_INFO")
                {
                    Cmd_CLI_Central_Info(_Mensagem);
                }
                else if (_Mensagem.Assunto == "PROD_CENTRAL_INFO")
                {
                    Cmd_PROD_Central_Info(_Mensagem);
                }
                else if (_Mensagem.Assunto == "NFP_DESPACHO")
                {
                    Cmd_NFP_Despacho(_Mensagem);
                }
                else if (_Mensagem.Assunto == "MERGE_PDF_FOLDER")
                {
                    Cmd_MERGE_PDF_FOLDER(_Mensagem);
                }
                else if (_Mensagem.Assunto == "PV_LIBERAR_PEDIDO")
                {
                    Cmd_PV_Liberar_Pedido(_Mensagem);
                }
                else if (_Mensagem.Assunto == "FIIN_IMPORTAR_PEDIDO")
                {
                    Cmd_FIIN_Importar_Pedido(_Mensagem);
                }
                else if (_Mensagem.Assunto == "AZ_DRIVE_PEDIDOS")
                {
                    Cmd_AZ_Drive_Pedidos(_Mensagem);
                }
                else if (_Mensagem.Assunto == "DALSALIN_GRADE")
                {
                    Cmd_DALSALIN_GRADE(_Mensagem);
                }
                else if (_Mensagem.Assunto == "RALNEREL_GRADE")
                {
                    Cmd_RALNEREL_GRADE(_Mensagem);
                }
                else if (_Mensagem.Assunto == "GERADOR_PRODUTOS")
                {
                    Cmd_Gerador_Produtos(_Mensagem);
                }
                else if (_Mensagem.Assunto == "PROD_ANEXOS")
                {
                    Cmd_Anexo_Produtos(_Mensagem);
                }
                else
                {
                    //Qualquer outra opção:
                    try { dInterop.Executar_Acao(_Mensagem); }
                    catch (Exception ex) { CALTARIX.Winforms.Util.Mensagem.Erros.Exibir_Tela_Erro(CALTARIX.Exceptions.Erros.Traduzir_Erro(ex)); }
                }

                dInterop = null;
            }

            // The connection is closed after whichever handler ran, including ones that threw
            // inside their own try blocks.
            _CALTARIXCon.Fechar();            

            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Capturar_WebCam decides the success flag; on either outcome the two base64 strings it
        /// filled are saved joined with no separator, so the reader must know where the first ends.
        /// </summary>
        static void Cmd_CAPTURAR_WEBCAM(clsInterop_Mensagem objMensagem)
        {
            string eWebCam_Img64 = string.Empty;
            string eDadosVerificacao_Img64 = string.Empty;
            Exception eEx = null;           

            if (CALTARIX.Winforms.Util.Capturar_WebCam(out eWebCam_Img64, out eDadosVerificacao_Img64, out eEx))
            {
                //Devolver retorno
                clsInterop.Salvar_Retorno(objMensagem, true, string.Format("{0}{1}", eWebCam_Img64, eDadosVerificacao_Img64));
            }
            else
            {
                //Devolver retorno
                clsInterop.Salvar_Retorno(objMensagem, false, string.Format("{0}{1}", eWebCam_Img64, eDadosVerificacao_Img64));
            }
        }

        /// <summary>
        /// Envio_Valor is the invoice key; if Carregar returns false no return is written at all.
        /// </summary>
        static void Cmd_CODIFICAR_QRCODE(clsInterop_Mensagem objMensagem)
        {
            //Inicializa a conexão!
            CALTARIX.ConexaoSqlClient _dCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsNota_Fiscal_Propria _objNota = new BriveVan.Objetos.clsNota_Fiscal_Propria(null, _dCon);
            _objNota.Pkey = objMensagem.Envio_Valor;
            if (_objNota.Carregar())
            {
                string _QRCodeEnc = string.Empty;
                try
                {
                    MelveTix.Map _Qrcode = new MelveTix.Map();
                    // QrEncode receives the invoice QR URL with "L" and 8; the encoded text is
                    // what the stored procedure stores.
                    _QRCodeEnc = _Qrcode.QrEncode(_objNota.QRCode_URL, "L", 8);
                }
                catch (Exception ex)
                {
                    _QRCodeEnc = string.Empty;
                    // An encoding exception is reported with flag true and the exception text, and
                    // the empty _QRCodeEnc then skips the stored procedure below.
                    clsInterop.Salvar_Retorno(objMensagem, true, ex.Message);
                }

                if (!string.IsNullOrWhiteSpace(_QRCodeEnc))
                {
                    // The stored procedure receives the invoice key as Char and the encoded QR as
                    // VarChar; success is then reported with flag true and empty text.
                    Stored_Procedure _dSP_QRCode = new Stored_Procedure("sp_RenmeVik_Codificar_QRCode");
                    _dSP_QRCode.Adicionar_Parametro("@fiex_fiou_fkey", SqlDbType.Char, _objNota.Pkey, false);
                    _dSP_QRCode.Adicionar_Parametro("@fiex_nfe_qrCode_enc", SqlDbType.VarChar, _QRCodeEnc, false);
                    _dCon.Executar_Stored_Procedure(_dSP_QRCode);

                    clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
                }
            }
        }
        
        /// <summary>
        /// Envio_Valor goes to Consultar and the pipe-formatted content is returned; both success
        /// and failure report true, so the caller can tell them apart only by the text.
        /// </summary>
        static void Cmd_RECEITAWS(clsInterop_Mensagem objMensagem)
        {
            CALTARIX.Winforms.Componentes.ReceitaWs.CALTARIXReceitaWs ws = new CALTARIX.Winforms.Componentes.ReceitaWs.CALTARIXReceitaWs();
            try
            {
                ws.Consultar(objMensagem.Envio_Valor);
                clsInterop.Salvar_Retorno(objMensagem, true, ws.Conteudo_PIPE);
            }
            catch (Exception ex)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, ex.Message);
            }
            ws.Dispose();
        }

        /// <summary>
        /// Only the digits of Envio_Valor are sent to ConsultarCEP, but the original text, mask
        /// included, is echoed as the first field of the reply.
        /// </summary>
        static void Cmd_CEPSOAWS(clsInterop_Mensagem objMensagem, bool bExibir_Form_Mapa)
        {
            CorreiosService odItem = new CorreiosService(GlobalUtil.GalnoNor_User, GlobalUtil.GalnoNor_Pass);
            CepResultado dresult = odItem.ConsultarCEP(objMensagem.Envio_Valor.CALTARIX_Pegar_Numeros());

            //Monta retorno
            if (dresult?.Transacao?.Status == true)
            {
                string sRet = string.Empty;

                // The reply has nine fields, each followed by '|', with number and complement left
                // blank: for "12345-678" with IBGE 123, type Rua, street A, city B, district C and
                // UF SP it reads "12345-678|||123|Rua|A|B|C|SP|".
                sRet += string.Format("{0}|", objMensagem.Envio_Valor);//CEP
                sRet += string.Format("|"); //Nº
                sRet += string.Format("|"); //Comp.
                sRet += string.Format("{0}|", dresult.CodigoIBGE);//Cod.Cidade

                sRet += string.Format("{0}|", dresult.TipoLogradouro);//Tipo Logradouro
                sRet += string.Format("{0}|", dresult.Logradouro);//Logradouro

                sRet += string.Format("{0}|", dresult.Cidade);//Cidade
                sRet += string.Format("{0}|", dresult.Bairro);//Bairro

                sRet += string.Format("{0}|", dresult.UF);//UF

                clsInterop.Salvar_Retorno(objMensagem, true, sRet);
            }
            else
            {
                // Failure also reports flag true, with the service's status description or a fixed
                // text when there is none.
                clsInterop.Salvar_Retorno(objMensagem, true, dresult?.Transacao?.CodigoStatusDescricao ?? "Erro ao consultar CEP.");
            }
        }

        /// <summary>
        /// Lists the database entries from the XML in the startup folder that apply to this
        /// machine, printing each one to the console.
        /// </summary>
        static void Cmd_Pegar_Databases()
        {
            if (GlobalUtil.LoadKeys(Application.StartupPath) != null)
            {
                System.Windows.Forms.Application.Exit();
                return;
            }
            GlobalUtil.Desbloquear("hTRPJKygx7IqAgepBRytJswvfZh0uNnAbcMy4BkdpZb+A+Fzji/Vkg==");

            string dXML = Application.StartupPath;
            List<BriveVan.Global.clsDatabase> dXMLDBs = GlobalUtil.Logon.Ler_XML(dXML);

            foreach (var item in dXMLDBs)
            {
                bool bHost = true;

                // An entry with no Hostname applies to every machine; otherwise the machine name
                // must appear anywhere in Hostname, ignoring case: "SRV01;SRV02" matches a machine
                // named "srv02".
                if (!item.Hostname.IsNullOrWhiteSpace())
                {
                    if (item.Hostname.ToUpper().IndexOf(SystemInformation.ComputerName.ToUpper()) < 0)
                        bHost = false;
                }

                if (bHost)
                {
                    // Each of the four fields is passed to Descriptografar as both arguments, and
                    // the decrypted values replace the stored ones before Pegar_dados prints the
                    // entry.
                    item.BancoDados = GlobalUtil.Logon.Descriptografar(item.BancoDados, item.BancoDados);
                    item.Senha = GlobalUtil.Logon.Descriptografar(item.Senha, item.Senha);
                    item.Servidor = GlobalUtil.Logon.Descriptografar(item.Servidor, item.Servidor);
                    item.Usuario = GlobalUtil.Logon.Descriptografar(item.Usuario, item.Usuario);

                    //Saida console:
                    Console.WriteLine(item.Pegar_dados());
                }
            }
        }

        static void Cmd_FENVETOR_F6(clsInterop_Mensagem objMensagem)
        {
            // The first three '|' fields are required; with fewer, the split throws before the try
            // below and no return is written.
            string sHoraCapturar = objMensagem.Envio_Valor.Split('|')[0];
            string sGmat_ID = objMensagem.Envio_Valor.Split('|')[1];
            string sArte_Nome = objMensagem.Envio_Valor.Split('|')[2];

            string sArte_CrossSection = string.Empty;
            string sProduto_Origem = string.Empty;
            string sOrigem_ID = string.Empty;

            try
            {
                // The last three fields are optional, and the empty catch keeps whatever was read
                // before the first missing index: "|G1|Arte|OS|" gives origin "OS", origin ID ""
                // and no cross-section, because index 5 does not exist.
                sProduto_Origem = objMensagem.Envio_Valor.Split('|')[3];
                sOrigem_ID = objMensagem.Envio_Valor.Split('|')[4];
                sArte_CrossSection = objMensagem.Envio_Valor.Split('|')[5];
            }
            catch { }

            // An empty or missing origin defaults to "PV".
            if (string.IsNullOrWhiteSpace(sProduto_Origem))
            {
                sProduto_Origem = "PV";
            }

            bool b = false;
            try
            {
                // An empty first field means create: Novo fills sHoraCapturar through its out
                // parameter and that value is returned; otherwise Editar updates the record keyed
                // by the given value, which is returned unchanged and is not given the
                // cross-section.
                if (string.IsNullOrWhiteSpace(sHoraCapturar))
                {
                    b = BriveVan._Especifico.FENVETOR.Produto_Encomenda.clsProduto_Encomenda.Novo(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, sGmat_ID, sArte_Nome, sProduto_Origem, sOrigem_ID, sArte_CrossSection, out sHoraCapturar);
                    if (b)
                    {
                        clsInterop.Salvar_Retorno(objMensagem, true, sHoraCapturar);
                    }
                    else
                    {
                        // A false result from Novo or Editar still reports true but with empty
                        // text; only an exception reports false.
                        clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
                    }
                }
                else
                {
                    b = BriveVan._Especifico.FENVETOR.Produto_Encomenda.clsProduto_Encomenda.Editar(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, sGmat_ID, sArte_Nome, sProduto_Origem, sOrigem_ID, sHoraCapturar);
                    if (b)
                    {
                        clsInterop.Salvar_Retorno(objMensagem, true, sHoraCapturar);
                    }
                    else
                    {
                        clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                clsInterop.Salvar_Retorno(objMensagem, false, ex.Message);
            }
        }

        static void Cmd_GERAR_Repositorio_Upload(clsInterop_Mensagem objMensagem)
        {
            // Expects local file path, remote path and session ID as the first three '|' fields;
            // fewer fields throw outside the try and no return is written.
            string _Arquivo_Local = objMensagem.Envio_Valor.Split('|')[0];
            string _Arquivo_Remoto = objMensagem.Envio_Valor.Split('|')[1];
            string _Sessao_ID = objMensagem.Envio_Valor.Split('|')[2];
            
            try
            {
                ConexaoSqlClient _CALTARIX_Con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsUsuario objUsuario = new clsUsuario(_CALTARIX_Con);
                objUsuario.ID = Util.Logon.Usuario;
                BriveVan.Objetos.clsSessao objSessao = new clsSessao(objUsuario, _CALTARIX_Con);
                objSessao.ID = _Sessao_ID;
                objSessao.Carregar();

                // The loaded session and its user are stored in GlobalUtil before the upload, so
                // repository code that reads those globals runs as that session's user.
                BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual = objSessao;
                BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = objSessao.Usuario;

                // The connection is closed before the upload; Upload_Arquivo returns null on
                // success or the exception that stopped it.
                _CALTARIX_Con.Fechar();

                BriveVan.Objetos.Repositorio.clsDiretorio dDir = CALTARIX.IO.Diretorio.Criar(_Arquivo_Remoto);
                Exception eUpload = CALTARIX.IO.Repositorio.Upload_Arquivo(_Arquivo_Local, _Arquivo_Remoto);
                if (eUpload == null)
                {
                    clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
                }
                else
                {
                    clsInterop.Salvar_Retorno(objMensagem, false, eUpload.Message);
                }
            }
            catch (Exception ex)
            {
                clsInterop.Salvar_Retorno(objMensagem, false, ex.Message);
            }
        }

        static void Cmd_AZ_CONSULTAR_SALDO_RESUMIDO(clsInterop_Mensagem objMensagem)
        {
            // Like most handlers below, the module routine reports failure by returning an
            // Exception instead of throwing: null saves success, anything else saves false with
            // its message.
            Exception eRet = BriveVan._Especifico.AZ.Consulta_Estoque.clsConsulta_Estoque.Consultar_Saldo(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_AZ_QUICK_SYSTEM(clsInterop_Mensagem objMensagem)
        {
            // Fields 0 and 1 are flags that are true only for exactly "1"; field 2 is a link the
            // routine may rewrite through ref, and that final value is returned. "1|0|L|u" gives
            // true, false, link L, login u and an empty fifth field.
            bool bMostrarDesign_01 = (objMensagem.Envio_Valor.Split('|')[0] == "1");
            bool bMostrarDesign_02 = (objMensagem.Envio_Valor.Split('|')[1] == "1");
            string _Link = objMensagem.Envio_Valor.Split('|')[2];
            string _Login_Sistema = objMensagem.Envio_Valor.Split('|')[3];

            string _Quick_ECO = string.Empty;
            try
            {
                _Quick_ECO = objMensagem.Envio_Valor.Split('|')[4];
            }
            catch { }

            Exception eRet = Util_Codigo_Iteligente.Conector_Exibir_Quick_System(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, bMostrarDesign_01, bMostrarDesign_02, ref _Link, _Login_Sistema, _Quick_ECO, Util.Logon.Sessao_ID);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, _Link);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_FENVETOR_D4Sign_Send(clsInterop_Mensagem objMensagem)
        {
            Exception eRet = BriveVan._Especifico.FENVETOR.D4Sign.clsD4Sign.Enviar_Pedido(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_DORDADEX_Proposta_Tecnica(clsInterop_Mensagem objMensagem)
        {
            Form dForm;
            // The routine hands back a form through its out parameter, and Application.Run blocks
            // on it, so the return is written only after that window closes.
            Exception eRet = BriveVan._Especifico.DORDADEX.Proposta_Tecnica.clsProposta_Tecnica.Enviar_Proposta(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor, out dForm);

            System.Windows.Forms.Application.Run(dForm);

            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_Requisicao_Anexo(clsInterop_Mensagem objMensagem)
        {
            Form dForm;
            // Same flow as the technical proposal: the attachments form runs to completion before
            // the result is saved.
            Exception eRet = BriveVan.Compras.Manutencao_Requisicao_Compra.clsConector.Exibir_Anexos(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor, out dForm);

            System.Windows.Forms.Application.Run(dForm);

            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_Alrera_Gerador(clsInterop_Mensagem objMensagem)
        {
            string eCliente_Pkey = string.Empty;
            DateTime eDemanda_Data = DateTime.MinValue;
            // Takes no input from the message; the reply is the client key alone, or the key, a
            // '|', and the date as four-digit year, month and day when the routine set a date.
            Exception eRet = BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador.UtilGerador.Conector_Exibir_Gerador(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, out eCliente_Pkey, out eDemanda_Data);
            if (eRet == null)
            {
                if (eDemanda_Data == DateTime.MinValue)
                    clsInterop.Salvar_Retorno(objMensagem, true, eCliente_Pkey);
                else
                    clsInterop.Salvar_Retorno(objMensagem, true, string.Format("{0}|{1:yyyy-MM-dd}", eCliente_Pkey, eDemanda_Data));
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_HP_Gerador(clsInterop_Mensagem objMensagem)
        {
            string eCliente_Pkey = string.Empty;
            string dAplicacao_ID = objMensagem.Envio_Valor;
            // Envio_Valor is passed whole as the application ID, and the client key from the out
            // parameter is returned.
            Exception eRet = BriveVan._Especifico.DalriZo.Gerador.Util_Gerador.Conector_Exibir_Gerador(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, dAplicacao_ID, out eCliente_Pkey);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, eCliente_Pkey);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_ZALVEREN_Gerador(clsInterop_Mensagem objMensagem)
        {
            string dCodigoBrust = string.Empty;
            // Takes no input from the message and returns the code the routine gives back through
            // its out parameter.
            Exception eRet = BriveVan._Especifico.ZALVEREN.Gerador.Util_Gerador.Conector_Exibir_Gerador(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, out dCodigoBrust);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, dCodigoBrust);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_FENBEVO_Gerador(clsInterop_Mensagem objMensagem)
        {
            // Expects two '|' fields, code then generator code; with fewer the split throws and no
            // return is written.
            string dCodigoBrust = objMensagem.Envio_Valor.Split('|')[0];
            string dGerador_Codigo = objMensagem.Envio_Valor.Split('|')[1];
            Exception eRet = null;

            //13/12/2024:
            //Se veio no dCodigoBrust, abrir a tela em modo . ler pois já foi salvo backup
            if (dCodigoBrust.IsNullOrWhiteSpace())
            {
                //Sem codg. Brust.
                eRet = BriveVan._Especifico.FenbeVo.Gerador.Util_FenbeVo.Conector_Exibir_Gerador(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, dGerador_Codigo, out dCodigoBrust);
            }
            else
            {
                //Com codg. Brust.
                eRet = BriveVan._Especifico.FenbeVo.Gerador.Util_FenbeVo.Conector_Carregar_Gerador(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, dGerador_Codigo, dCodigoBrust);
            }

            // In both branches the code is returned: the new one from Conector_Exibir_Gerador, or
            // the one sent in when it was loaded.
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, dCodigoBrust);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_PV_Central_Info(clsInterop_Mensagem objMensagem)
        {
            // The central info handlers each pass Envio_Valor whole as the record key and return
            // empty text on success.
            Exception eRet = BriveVan.UtilConector.Conector_Exibir_PV_Central_Info(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_ORC_Central_Info(clsInterop_Mensagem objMensagem)
        {
            Exception eRet = BriveVan.UtilConector.Conector_Exibir_ORC_Central_Info(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor/*dOrc_Codigo*/);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_CLI_Central_Info(clsInterop_Mensagem objMensagem)
        {
            Exception eRet = BriveVan.UtilConector.Conector_Exibir_CLI_Central_Info(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_PROD_Central_Info(clsInterop_Mensagem objMensagem)
        {
            Exception eRet = BriveVan.UtilConector.Conector_Exibir_PROD_Central_Info(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor/*dProduto_ID*/);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_NFP_Despacho(clsInterop_Mensagem objMensagem)
        {
            // Envio_Valor goes whole to Conector_Exibir_NFP_Volume; success returns empty text.
            Exception eRet = BriveVan.UtilConector.Conector_Exibir_NFP_Volume(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor/*eFiou_Pkey*/);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_Alrera_Drummer_Envio()
        {
            // Runs with no request message, so nothing is saved back; a returned exception goes to
            // GlobalUtil.Erros.Processar_Erro.
            Exception _Ex = BriveVan._Especifico.Alrera.Drummer.clsDrummer_APS.Cmd_Line_Alrera_Processar_Envio(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario);
            if (_Ex != null)
            {
                GlobalUtil.Erros.Processar_Erro(_Ex);
            }
        }

        static void Cmd_Alrera_Drummer_Retorno()
        {
            // Same as the send command but for the return processing.
            Exception _Ex = BriveVan._Especifico.Alrera.Drummer.clsDrummer_APS.Cmd_Line_Alrera_Processar_Retorno(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario);
            if (_Ex != null)
            {
                GlobalUtil.Erros.Processar_Erro(_Ex);
            }
        }

        static void Cmd_BI_Export(string sBI_ID, string sBI_Path)
        {
            // Double quotes are stripped so a path passed quoted on the command line still works;
            // the console gets the full exception text or "OK".
            sBI_Path = sBI_Path.Replace("\"", "");
            Exception ex = BriveVan.Consultas._SQLQuery.SQLQuery_Util.Exportar_Consulta(sBI_ID, sBI_Path);
            if (ex != null)
            {
                Console.WriteLine(ex.ToString());
                return;
            }
            Console.WriteLine("OK");
        }

        static void Cmd_AZ_MATRIZ_SERVICOS_PV(clsInterop_Mensagem objMensagem)
        {
            string dServicoXML = objMensagem.Envio_Valor;
            string eServicoRetXML = string.Empty;
            // The service XML goes in as Envio_Valor along with the /sessa_id session, and the XML
            // the routine writes into eServicoRetXML is returned.
            Exception eRet = BriveVan._Especifico.AZ.PV_Servicos_Vinculados.Util_Servicos.Conector_Exibir_Matriz_Servicos_PV(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, Util.Logon.Sessao_ID, dServicoXML, ref eServicoRetXML);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, eServicoRetXML);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_MERGE_PDF_FOLDER(clsInterop_Mensagem objMensagem)
        {
            /*
             https://documentation.devexpress.com/#WindowsForms/CustomDocument116818
             https://documentation.devexpress.com/NetForWpf/DevExpress.Pdf
             */

            try
            {
                string dPath = objMensagem.Envio_Valor;
                // The name is appended directly to Envio_Valor, so the folder must end with a
                // separator; "hh" is the 12-hour hour, so runs at 09:15 and 21:15 produce the same
                // name.
                string dPath_Final = dPath + "DANFES_AGRUPADO_" + DateTime.Now.ToString("yyyyMMdd_hhmmss") + ".PDF";

                //Listando os arquivos
                var dInfo = new System.IO.DirectoryInfo(dPath);
                // Searches subfolders too and leaves out any earlier merged file, whose name
                // starts with that prefix in any case.
                var dArqs = Array.FindAll(dInfo.GetFiles("*.pdf", System.IO.SearchOption.AllDirectories), f => !f.Name.StartsWith("DANFES_AGRUPADO_", StringComparison.OrdinalIgnoreCase));

                if (dArqs.Length > 0)
                {
                    //Mesclar:
                    using (DevExpress.Pdf.PdfDocumentProcessor processor = new DevExpress.Pdf.PdfDocumentProcessor())
                    {
                        //Append the first document.
                        bool _Primeiro = false;
                        // The first file is loaded and each later one appended, in the order
                        // GetFiles returned them, which the code does not sort.
                        foreach (var dArq in dArqs)
                        {
                            if (!_Primeiro)
                            {
                                processor.LoadDocument(dArq.FullName);
                                _Primeiro = true;
                            }
                            else
                                processor.AppendDocument(dArq.FullName);
                        }

                        //Save and unlock files
                        processor.SaveDocument(dPath_Final);
                    }

                    //Exibir PDF?
                    BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios _frm = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                    // The merged file is saved when the using block ends, and only then is it
                    // opened in the viewer.
                    _frm.CALTARIX_Abrir_Visualizador_PDF(dPath_Final, true);
                }
                // The final path is returned even when no PDF was found, in which case no file was
                // created.
                clsInterop.Salvar_Retorno(objMensagem, true, dPath_Final);
            }
            catch (Exception ex)
            {
                clsInterop.Salvar_Retorno(objMensagem, false, ex.Message);
            }
        }

        static void Cmd_PV_Liberar_Pedido(clsInterop_Mensagem objMensagem)
        {
            // Convert.ToInt32 throws on non-numeric Envio_Valor outside any try, so no return is
            // written in that case; success returns "OK".
            Exception eRet = BriveVan.UtilConector.Conector_Exibir_PV_Liberar_Pedido(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, Convert.ToInt32(objMensagem.Envio_Valor));
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, "OK");
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_FIIN_Importar_Pedido(clsInterop_Mensagem objMensagem)
        {
            string dNFPs = string.Empty;
            // The text the routine gives back through dNFPs is returned on success.
            Exception eRet = BriveVan.UtilConector.Conector_Exibir_Fiin_Importar_Pedido(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, objMensagem.Envio_Valor, out dNFPs);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, dNFPs);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_AZ_Drive_Pedidos(clsInterop_Mensagem objMensagem)
        {
            string dWindows_User = string.Empty;
            string dPath = string.Empty;

            // Expects Windows user then path as the first two '|' fields; with fewer the split
            // throws and no return is written.
            dWindows_User = objMensagem.Envio_Valor.Split('|')[0];
            dPath = objMensagem.Envio_Valor.Split('|')[1];

            Exception eRet = BriveVan.UtilConector.Conector_AZ_Drive_Pedidos(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, dWindows_User, dPath);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, "OK");
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_DALSALIN_GRADE(clsInterop_Mensagem objMensagem)
        {
            // The message carries CFOP first and key second, while the routine takes key then
            // CFOP: "CFOP|KEY" is passed as KEY, CFOP.
            string dNFE_CFOP = objMensagem.Envio_Valor.Split('|')[0];
            string dNFE_Chave = objMensagem.Envio_Valor.Split('|')[1];
            string eRetorno = string.Empty;
            Exception eRet = null;

            eRet = BriveVan._Especifico.Dalsalin.UtilDalsalin.Conector_Exibir_Grade(
                Util.Logon.SQL_Banco_Dados,
                Util.Logon.SQL_Servidor,
                Util.Logon.SQL_Usuario,
                Util.Logon.SQL_Senha,
                Util.Logon.Usuario,
                dNFE_Chave,
                dNFE_CFOP,
                out eRetorno);

            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, eRetorno);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_RALNEREL_GRADE(clsInterop_Mensagem objMensagem)
        {
            // Same field order as the other grid handler: CFOP first, key second, swapped in the
            // call below.
            string dNFE_CFOP = objMensagem.Envio_Valor.Split('|')[0];
            string dNFE_Chave = objMensagem.Envio_Valor.Split('|')[1];
            string eRetorno = string.Empty;
            Exception eRet = null;

            eRet = BriveVan._Especifico.RalneRel.UtilRalnerel.Conector_Exibir_Grade(
                Util.Logon.SQL_Banco_Dados,
                Util.Logon.SQL_Servidor,
                Util.Logon.SQL_Usuario,
                Util.Logon.SQL_Senha,
                Util.Logon.Usuario,
                dNFE_Chave,
                dNFE_CFOP,
                out eRetorno);

            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, eRetorno);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_Gerador_Produtos(clsInterop_Mensagem objMensagem)
        {
            string dGerador_Pkey = string.Empty;
            // Takes no input from the message and returns the key from the out parameter.
            Exception eRet = BriveVan.UtilConector.Conector_Exibir_Gerador_Produtos(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, out dGerador_Pkey);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, dGerador_Pkey);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }

        static void Cmd_Anexo_Produtos(clsInterop_Mensagem objMensagem)
        {
            string dProduto_ID = objMensagem.Envio_Valor;
            // Envio_Valor is the product ID; success returns empty text.
            Exception eRet = BriveVan.UtilConector.Conector_Exibir_Anexos_Produto(Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Servidor, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha, Util.Logon.Usuario, dProduto_ID);
            if (eRet == null)
            {
                clsInterop.Salvar_Retorno(objMensagem, true, string.Empty);
            }
            else
            {
                clsInterop.Salvar_Retorno(objMensagem, false, eRet.Message);
            }
        }
    }
}
