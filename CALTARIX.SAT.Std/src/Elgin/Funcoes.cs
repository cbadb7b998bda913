/*
 * Declares native functions and exposes them as static methods, grouped into one class per
 * library: E1_Impressora01 binds E1_Impressora.dll and FuncoesDll binds dllsat.dll. No managed
 * logic runs between the caller and the native code. Arguments pass straight through the
 * marshaler, and results come back without any processing. Every binding uses the StdCall
 * convention, so the native exports have to match it. All the printer functions return int, while
 * most dllsat functions return an IntPtr that the caller has to read itself.
 */
using System;
using System.Runtime.InteropServices;

namespace CALTARIX.SAT.Std.Elgin
{
    /// <summary>
    /// Each EntryPoint equals its method name, except in the last two methods, which have no
    /// EntryPoint and so bind by method name. Those two also set CharSet.Ansi explicitly. That is
    /// the same as the DllImport default the other methods rely on, so every string parameter in
    /// this class is passed as ANSI text.
    /// </summary>
    public class E1_Impressora01
    {
        /// <summary>
        /// Every printer call returns its int result unchanged, and nothing here checks it, so each
        /// caller has to inspect the value itself.
        /// </summary>
        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "AbreConexaoImpressora")]
        public static extern int AbreConexaoImpressora(int tipo, string modelo, string conexao, int parametro);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "FechaConexaoImpressora")]
        public static extern int FechaConexaoImpressora();

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "ImpressaoTexto")]
        public static extern int ImpressaoTexto(string dados, int posicao, int stilo, int tamanho);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "Corte")]
        public static extern int Corte(int avanco);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "ImpressaoQRCode")]
        public static extern int ImpressaoQRCode(string dados, int tamanho, int nivelCorrecao);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "ImpressaoCodigoBarras")]
        public static extern int ImpressaoCodigoBarras(int tipo, string dados, int altura, int largura, int HRI);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "AvancaPapel")]
        public static extern int AvancaPapel(int linhas);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "LimpaBuffer")]
        public static extern int LimpaBuffer();

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "StatusImpressora")]
        public static extern int StatusImpressora(int param);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "AbreGaveta")]
        public static extern int AbreGaveta();

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "InicializaImpressora")]
        public static extern int InicializaImpressora();

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "DefinePosicao")]
        public static extern int DefinePosicao(int posicao);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "TesteImpressora")]
        public static extern int TesteImpressora();

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "ImprimeXMLSAT")]
        public static extern int ImprimeXMLSAT(string dados);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "ImprimeXMLCancelamentoSAT")]
        public static extern int ImprimeXMLCancelamentoSAT(string dados, string assQRCode);

        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "ImprimeImagemMemoria")]
        public static extern int ImprimeImagemMemoria(string key, int scala);

        /// <summary>
        /// With no EntryPoint, the runtime looks for an export named ImprimeXMLNFCe, so renaming
        /// this method changes which native function it binds to.
        /// </summary>
        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int ImprimeXMLNFCe(string dados, int indexcsc, string csc, int param);

        /// <summary>
        /// Binds by method name in the same way as ImprimeXMLNFCe, and takes the same four
        /// parameters in the same order.
        /// </summary>
        [DllImport("E1_Impressora.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int ImprimeXMLCancelamentoNFCe(string dados, int indexcsc, string csc, int param);
    }

    /// <summary>
    /// Apart from GeraNumeroSessao and Base64ToAscii, every function here takes an int numSessao
    /// first, and nearly all of them take codAtivacao right after it. Only GeraNumeroSessao returns
    /// a plain int; all the rest return IntPtr.
    /// </summary>
    public class FuncoesDll
    {
        /// <summary>
        /// An IntPtr result keeps the marshaler away from the returned native buffer. A string
        /// return type would make the runtime copy the text and then free the pointer with
        /// CoTaskMemFree. Here the caller receives the raw pointer. In AtivarSAT, the Int32
        /// subCommand is the same type as int.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr AtivarSAT(int numSessao,
                                          Int32 subCommand,
                                          string codAtivacao,
                                          string CNPJCont,
                                          string cUF);

        /// <summary>
        /// Takes only the session number, with no codAtivacao, unlike the calls that follow.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ConsultarSAT(int numSessao);


        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ConsultarStatusOperacional(int numSessao,
                                                           string codAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr EnviarDadosVenda(int numSessao,
                                                 string codAtivacao,
                                                 string dadosVenda);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CancelarUltimaVenda(int numSessao,
                                                    string codAtivacao,
                                                    string chave,
                                                    string dadosCancelamento);

        /// <summary>
        /// The only function in this class with no arguments and an int result. It can be called
        /// without any earlier value, and its result has the same type as the numSessao parameters.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GeraNumeroSessao();

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr TesteFimAFim(int numSessao,
                                             string codAtivacao,
                                             string dados);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr TrocarCodigoDeAtivacao(int numSessao,
                                                       string codAtivacao,
                                                       int opcao,
                                                       string cod,
                                                       string codConf);


        /// <summary>
        /// Takes a second int, numero, after codAtivacao; it is a separate value from the numSessao
        /// passed first.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ConsultarNumeroSessao(int numSessao,
                                                      string codAtivacao,
                                                      int numero);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr AssociarAssinatura(int numSessao,
                                                   string codAtivacao,
                                                   string CNPJVal,
                                                   string assCNPJ);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr AtualizarSoftwareSAT(int numSessao,
                                                     string codAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr BloquearSAT(int numSessao,
                                            string codAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr DesbloquearSAT(int numSessao,
                                               string codAtivacao);

        /// <summary>
        /// Takes no session number or codAtivacao, only the data string, but still returns an
        /// IntPtr like the others.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr Base64ToAscii(string dados);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ExtrairLogs(int numSessao,
                                            string codAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ConfigurarInterfaceDeRede(int numSessao,
                                                          string codAtivacao,
                                                          string configuracao);
    }
}
