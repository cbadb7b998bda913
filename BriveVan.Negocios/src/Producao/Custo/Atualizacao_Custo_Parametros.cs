/*
 * Holds the options, log labels and results for one cost-update run. Processar reads the flags and
 * timeout, and writes the updated count, maximum level, duration and recursion result back here.
 */
using System;
using BriveVan.Negocios.Producao.Estrutura;

namespace BriveVan.Negocios.Producao.Custo
{
    public class Atualizacao_Custo_Parametros
    {
        public bool Verificar_Recursividade { get; set; } = true;
        public bool Calcular_Profundidade { get; set; } = true;
        public bool Incluir_Nivel_Zero { get; set; } = false;
        public bool Ignorar_Servico { get; set; } = true;
        public bool Ignorar_Descartavel_F6 { get; set; } = true;
        public bool Ignorar_Custo_Zero { get; set; } = true;
        public bool Atualizar_Preco_Venda { get; set; } = false;
        /// <summary>
        /// Gives each flag as 1 or 0 in a fixed order. The string is stored after the options
        /// prefix in the log memo and later shown as Opcoes.
        /// </summary>
        public string Pegar_Linha_Comando_Equivalente()
        {
            return $"/VERIFICAR_RECURSIVIDADE {(Verificar_Recursividade ? 1 : 0)} /CALCULAR_PROFUNDIDADE {(Calcular_Profundidade ? 1 : 0)} /NIVEL_ZERO {(Incluir_Nivel_Zero ? 1 : 0)} /PRECO_VENDA {(Atualizar_Preco_Venda ? 1 : 0)} /IGNORAR_SERVICO {(Ignorar_Servico ? 1 : 0)} /IGNORAR_F6 {(Ignorar_Descartavel_F6 ? 1 : 0)} /IGNORAR_CUSTO_ZERO {(Ignorar_Custo_Zero ? 1 : 0)}";
        }

        public string LOG_Fonte { get; set; } = "Reprocesso de Custo (Atualização Kits)";
        public string LOG_Observacoes { get; set; } = "BriveVan.Negocios.Producao.Custo.Atualizacao_Custo.Processar()";
        public string LOG_Origem { get; set; } = string.Empty;

        /// <summary>
        /// Applied to the connection for the duration of the run and restored afterwards.
        /// </summary>
        public int Command_Timeout { get; set; } = 3600;

        /// <summary>
        /// Reset to zero at the start of every run.
        /// </summary>
        public int Produtos_Atualizados { get; set; }
        public int Nivel_Maximo { get; set; }

        public TimeSpan Duracao { get; set; } = TimeSpan.Zero;

        public Estrutura_Recursividade_Resultado Recursividade { get; set; }
    }
}
