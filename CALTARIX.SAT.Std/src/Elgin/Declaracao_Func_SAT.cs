using System;
using System.Runtime.InteropServices;

namespace CALTARIX.SAT.Std.Elgin
{
    /// <summary>
    /// Stdcall entry of the standard SAT library (SAT.DLL) that clsSAT uses for every model other
    /// than "ELGIN". Like FuncoesDll, it returns a raw pointer that the caller reads with
    /// Marshal.PtrToStringAnsi.
    /// </summary>
    public class Declaracao_Func_SAT
    {
        [DllImport("SAT.DLL", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr EnviarDadosVenda(int numeroSessao, string codigoDeAtivacao, string dadosVenda);
    }
}
