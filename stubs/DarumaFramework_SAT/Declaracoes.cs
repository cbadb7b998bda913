// Stand-in for the Daruma SAT fiscal-device library (not the real driver). No SAT device can be
// reached from this machine, so every call answers that the device was not found.
namespace DarumaFramework_SAT
{
    public static partial class Declaracoes
    {
        /// <summary>The answer of a call that reached the device and worked.</summary>
        public const int Sucesso = 1;
        /// <summary>The answer of every call here: no SAT device is connected.</summary>
        public const int Dispositivo_Nao_Encontrado = -1;

        public static int aCFeAbrir_SAT_Daruma(string dados) { return Dispositivo_Nao_Encontrado; }
        public static int aCFeVender_SAT_Daruma(string dados) { return Dispositivo_Nao_Encontrado; }
        public static int aCFeTotalizar_SAT_Daruma(string dados) { return Dispositivo_Nao_Encontrado; }
        public static int aCFeEfetuarPagamento_SAT_Daruma(string dados) { return Dispositivo_Nao_Encontrado; }
        public static int tCFeEncerrar_SAT_Daruma(string dados) { return Dispositivo_Nao_Encontrado; }
        public static int tCFeCancelar_SAT_Daruma() { return Dispositivo_Nao_Encontrado; }
        public static int tCFeCancelarParametrizado_SAT_Daruma(string cnpj, string chave) { return Dispositivo_Nao_Encontrado; }
        public static int rInfoEstendida_SAT_Daruma(string indice, System.Text.StringBuilder saida) { return Dispositivo_Nao_Encontrado; }
        public static int eBuscarPortaVelocidade_DUAL_DarumaFramework() { return Dispositivo_Nao_Encontrado; }

        public static string TrataRetorno(int retorno)
        {
            switch (retorno)
            {
                case Sucesso: return "[1] Operação realizada com sucesso.";
                case Dispositivo_Nao_Encontrado: return "[-1] Dispositivo SAT não encontrado.";
                default: return "[" + retorno + "] Retorno desconhecido.";
            }
        }
    }
}
