/*
 * Declares P/Invoke entry points into the native dllsat.dll, which drives a SAT fiscal device.
 * Every import uses the StdCall convention and binds to the exported name matching the method,
 * since none sets EntryPoint. None sets a CharSet, so string arguments are marshaled as ANSI.
 * Apart from GeraNumeroSessao, each returns an IntPtr rather than a string, so the marshaler does
 * no conversion and callers must read the native result from that pointer. Most calls take a
 * numSessao first and the activation code second.
 */
using System;
using System.Runtime.InteropServices;

namespace CALTARIX.SAT.Std.Elgin
{
    public class FuncoesDll
    {
        /// <summary>
        /// The three trailing strings are passed to the native side as ANSI text; returning IntPtr
        /// leaves reading and interpreting the reply to the caller.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr AtivarSAT(int numSessao, int subCommand, string codAtivacao, string CNPJCont, string cUF);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ConsultarSAT(int numSessao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ConsultarStatusOperacional(int numSessao, string codAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr EnviarDadosVenda(int numSessao, string codAtivacao, string dadosVenda);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CancelarUltimaVenda(int numSessao, string codAtivacao, string chave, string dadosCancelamento);

        /// <summary>
        /// The only import that returns a plain int instead of a pointer; its result has the same
        /// type as the numSessao parameter the other calls take.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GeraNumeroSessao();

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr TesteFimAFim(int numSessao, string codAtivacao, string dados);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr TrocarCodigoDeAtivacao(int numSessao, string codAtivacao, int opcao, string cod, string codConf);

        /// <summary>
        /// Takes both the current numSessao and a separate int numero, so the two session-like
        /// numbers must not be confused when calling.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ConsultarNumeroSessao(int numSessao, string codAtivacao, int numero);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr AssociarAssinatura(int numSessao, string codAtivacao, string CNPJVal, string assCNPJ);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr AtualizarSoftwareSAT(int numSessao, string codAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr BloquearSAT(int numSessao, string codAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr DesbloquearSAT(int numSessao, string codAtivacao);

        /// <summary>
        /// Unlike the other calls, this one takes neither a session number nor an activation code,
        /// only the input text.
        /// </summary>
        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr Base64ToAscii(string dados);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ExtrairLogs(int numSessao, string codAtivacao);

        [DllImport("dllsat.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr ConfigurarInterfaceDeRede(int numSessao, string codAtivacao, string configuracao);
    }
}
