using System;
using System.Runtime.InteropServices;

namespace CALTARIX.SAT.Std.Elgin
{
    /// <summary>
    /// Static stdcall wrappers over E1_Impressora.dll. The DLL must be loadable by the process.
    /// Results come back as int codes from the native library.
    /// </summary>
    public class E1_Impressora01
    {
        /// <summary>
        /// TIPO 1 - INTERFACE DE REDE 
        /// TIPO 2 - USB 
        /// TIPO 3 - SERIAL 
        /// TIPO 4 - BLUETOOTH
        /// TIPO 5 - PARALELA
        /// TIPO 6 - DLL WINDOWS
        /// 
        /// AbreConexaoImpressora(1,"i9","192.168.0.20",9100);
        /// AbreConexaoImpressora(2,"i9",null,0);
        /// AbreConexaoImpressora(3,"i9","COM1",0);
        /// AbreConexaoImpressora(4,"i9",bt,0);
        /// AbreConexaoImpressora(5,"i9","LPT1",0);
        /// AbreConexaoImpressora(1,null,"NOME Impressora",0);
        /// </summary>
        [DllImport("E1_Impressora.dll", EntryPoint = "AbreConexaoImpressora", CallingConvention = CallingConvention.StdCall)]
        public static extern int AbreConexaoImpressora(int tipo, string modelo, string conexao, int parametro);

        /// <summary>
        /// Closes the connection opened by AbreConexaoImpressora.
        /// </summary>
        [DllImport("E1_Impressora.dll", EntryPoint = "FechaConexaoImpressora", CallingConvention = CallingConvention.StdCall)]
        public static extern int FechaConexaoImpressora();

        [DllImport("E1_Impressora.dll", EntryPoint = "ImpressaoTexto", CallingConvention = CallingConvention.StdCall)]
        public static extern int ImpressaoTexto(String dados, int posicao, int stilo, int tamanho);

        [DllImport("E1_Impressora.dll", EntryPoint = "Corte", CallingConvention = CallingConvention.StdCall)]
        public static extern int Corte(int avanco);

        [DllImport("E1_Impressora.dll", EntryPoint = "ImpressaoQRCode", CallingConvention = CallingConvention.StdCall)]
        public static extern int ImpressaoQRCode(string dados, int tamanho, int nivelCorrecao);

        [DllImport("E1_Impressora.dll", EntryPoint = "ImpressaoCodigoBarras", CallingConvention = CallingConvention.StdCall)]
        public static extern int ImpressaoCodigoBarras(int tipo, string dados, int altura, int largura, int HRI);

        [DllImport("E1_Impressora.dll", EntryPoint = "AvancaPapel", CallingConvention = CallingConvention.StdCall)]
        public static extern int AvancaPapel(int linhas);

        [DllImport("E1_Impressora.dll", EntryPoint = "LimpaBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern int LimpaBuffer();
        
        //RETORNO POSITIVO DOS DADOS
        //-1 PAPEL PROXIMO DO FIM
        //-2 TAMPA ABERTA
        //-3 PAPEL FIM
        //0 = IMPRESSORA OK
        /// <summary>
        /// INFORMA O STATUS ATUAL DA IMPRESSORA.
        /// </summary>
        /// <returns>RETORNO POSITIVO DOS DADOS<br></br>
        /// -1 PAPEL PROXIMO DO FIM<br></br>
        /// -2 TAMPA ABERTA<br></br>
        /// -3 PAPEL FIM<br></br>
        /// 0 = IMPRESSORA OK</returns>
        [DllImport("E1_Impressora.dll", EntryPoint = "StatusImpressora", CallingConvention = CallingConvention.StdCall)]
        public static extern int StatusImpressora(int param);

        /// <summary>
        /// Like the other calls here, it returns the native int code unchanged.
        /// </summary>
        [DllImport("E1_Impressora.dll", EntryPoint = "AbreGaveta", CallingConvention = CallingConvention.StdCall)]
        public static extern int AbreGaveta();

        [DllImport("E1_Impressora.dll", EntryPoint = "InicializaImpressora", CallingConvention = CallingConvention.StdCall)]
        public static extern int InicializaImpressora();

        [DllImport("E1_Impressora.dll", EntryPoint = "DefinePosicao", CallingConvention = CallingConvention.StdCall)]
        public static extern int DefinePosicao(int posicao);

        [DllImport("E1_Impressora.dll", EntryPoint = "TesteImpressora", CallingConvention = CallingConvention.StdCall)]
        public static extern int TesteImpressora();

        /// <summary>
        /// A funcao ImprimeXMLSAT, recebe a string que contem os dados XML devolvidos pelo equipamento SAT Fiscal, e imprime todos os dados contidos na variavel de entrada.
        /// </summary>
        [DllImport("E1_Impressora.dll", EntryPoint = "ImprimeXMLSAT", CallingConvention = CallingConvention.StdCall)]
        public static extern int ImprimeXMLSAT(string dados);

        /// <summary>
        /// A funcao ImprimeXMLCancelamentoSAT, recebe a string que contem os dados XML de cancelamento devolvidos pelo equipamento SAT Fiscal, e imprime todos os dados contidos na variavel de entrada.
        /// </summary>
        [DllImport("E1_Impressora.dll", EntryPoint = "ImprimeXMLCancelamentoSAT", CallingConvention = CallingConvention.StdCall)]
        public static extern int ImprimeXMLCancelamentoSAT(string dados, string assQRCode);

        [DllImport("E1_Impressora.dll", EntryPoint = "ImprimeImagemMemoria", CallingConvention = CallingConvention.StdCall)]
        public static extern int ImprimeImagemMemoria(string key, int scala);

        /// <summary>
        /// With no EntryPoint, the method name itself must match the DLL export. Strings are
        /// marshalled as ANSI, the same default the other declarations get, so characters outside
        /// the code page do not pass through unchanged.
        /// </summary>
        [DllImport("E1_Impressora.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int ImprimeXMLNFCe(string dados, int indexcsc, string csc, int param);

        [DllImport("E1_Impressora.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int ImprimeXMLCancelamentoNFCe(string dados, int indexcsc, string csc, int param);
    }
}
