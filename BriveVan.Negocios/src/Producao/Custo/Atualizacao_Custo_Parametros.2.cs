using System;

using BriveVan.Negocios.Producao.Estrutura;


namespace BriveVan.Negocios.Producao.Custo
{
    /// <summary>
    /// Opções do reprocesso do custo de reposição dos produtos compostos (kits de kits).<br />
    /// Por padrão ignora serviço e descartáveis de F6, não grava custo zerado e não altera o preço de venda.
    /// </summary>
    public class Atualizacao_Custo_Parametros
    {
        /// <summary>
        /// Renders the options as a command-line string of 1s and 0s, stored in the memo after
        /// cntPrefixo_Opcoes and shown as the Opcoes column in the history. Result fields and LOG_
        /// texts are not included, so only the flags are reproduced. Example with the defaults:
        /// "/VERIFICAR_RECURSIVIDADE 1 /CALCULAR_PROFUNDIDADE 1 /NIVEL_ZERO 0 /PRECO_VENDA 0
        /// /IGNORAR_SERVICO 1 /IGNORAR_F6 1 /IGNORAR_CUSTO_ZERO 1". Changing the keys or their
        /// order changes how later history rows read compared with earlier ones, because Pegar_Log
        /// shows the stored text exactly as saved.
        /// </summary>
        public string Pegar_Linha_Comando_Equivalente()
        {
            return string.Format(@"/VERIFICAR_RECURSIVIDADE {0} /CALCULAR_PROFUNDIDADE {1} /NIVEL_ZERO {2} /PRECO_VENDA {3} /IGNORAR_SERVICO {4} /IGNORAR_F6 {5} /IGNORAR_CUSTO_ZERO {6}",
                Verificar_Recursividade ? 1 : 0, Calcular_Profundidade ? 1 : 0, Incluir_Nivel_Zero ? 1 : 0, Atualizar_Preco_Venda ? 1 : 0, Ignorar_Servico ? 1 : 0, Ignorar_Descartavel_F6 ? 1 : 0, Ignorar_Custo_Zero ? 1 : 0);
        }

        /// <summary>Rastreia recursividade na ficha técnica antes de começar o processamento, abortando caso exista.</summary>
        public bool Verificar_Recursividade { get; set; } = true;
        /// <summary>Recalcula a profundidade dos níveis antes da atualização dos custos.</summary>
        public bool Calcular_Profundidade { get; set; } = true;

        /// <summary>Inclui o nível 0 na atualização de custo.</summary>
        public bool Incluir_Nivel_Zero { get; set; } = false;
        /// <summary>Ignora os produtos de serviço.</summary>
        public bool Ignorar_Servico { get; set; } = true;
        /// <summary>Ignora os produtos rotulados como descartáveis de F6.</summary>
        public bool Ignorar_Descartavel_F6 { get; set; } = true;
        /// <summary>Além do custo de reposição, atualiza também o preço de venda.</summary>
        public bool Atualizar_Preco_Venda { get; set; } = false;
        /// <summary>Mantém o custo anterior quando o custo calculado ficar zerado.</summary>
        public bool Ignorar_Custo_Zero { get; set; } = true;

        /// <summary>Fonte gravada no registro de cada nível processado.</summary>
        public string LOG_Fonte { get; set; } = "Reprocesso de Custo (Atualização Kits)";
        /// <summary>Observação de contexto gravada junto de cada registro do log.</summary>
        public string LOG_Observacoes { get; set; } = "BriveVan.Negocios.Producao.Custo.Atualizacao_Custo.Processar()";
        /// <summary>Identifica quem disparou a execução, gravado como a origem do evento no log.</summary>
        public string LOG_Origem { get; set; } = string.Empty;

        /// <summary>Timeout de execução aplicado às procedures do processamento.</summary>
        public int Command_Timeout { get; set; } = 3600;

        #region "Resultados"

        /// <summary>Quantidade de produtos com o custo de reposição atualizado, preenchida após o processamento.</summary>
        public int Produtos_Atualizados { get; set; } = 0;
        /// <summary>Maior nível calculado, preenchido após o processamento.</summary>
        public int Nivel_Maximo { get; set; } = 0;
        /// <summary>Duração do reprocesso, preenchida ao final do processamento.</summary>
        public TimeSpan Duracao { get; set; } = TimeSpan.Zero;
        /// <summary>Resultado da análise de recursividade, preenchido quando <see cref="Verificar_Recursividade"/> é verdadeiro.</summary>
        public Estrutura_Recursividade_Resultado Recursividade { get; set; } = null;

        #endregion "Resultados"
    }
}
