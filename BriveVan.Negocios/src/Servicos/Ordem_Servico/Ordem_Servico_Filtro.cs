using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Filtros das ordens de servico, utilizados por exemplo em Manutencao_Ordem_Servico_Sintetico
    /// </summary>
    public class Ordem_Servico_Filtro
    {
        /// <summary>
        /// Caso seja null, nao considera no filtro
        /// </summary>
        public clsFilial Filial { get; set; }
        /// <summary>
        /// Quando verdadeiro, nao exibe as ordens de servico encerradas
        /// </summary>
        public bool Nao_Exibir_OS_Encerrada { get; set; }
        /// <summary>
        /// Caso seja null, nao considera no filtro
        /// </summary>
        public clsOrdem_Servico_Tipo Tipo_de_OS { get; set; }
        /// <summary>
        /// Caso seja null, nao considera no filtro
        /// </summary>
        public clsOrdem_Servico_Status Status_de_OS { get; set; }
        /// <summary>
        /// Caso seja null, nao considera no filtro
        /// </summary>
        public clsProduto Produto_Objeto_OS { get; set; }
        /// <summary>
        /// Caso seja null, nao considera no filtro
        /// </summary>
        public clsCliente Cliente { get; set; }
        /// <summary>
        /// Caso DateTime.MinValue, o periodo de abertura nao entra no filtro
        /// </summary>
        public DateTime Data_Abertura_Inicio { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Considerado apenas quando o inicio da abertura for informado
        /// </summary>
        public DateTime Data_Abertura_Fim { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Caso DateTime.MinValue, o periodo de encerramento nao entra no filtro
        /// </summary>
        public DateTime Data_Encerramento_Inicio { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Considerado apenas quando o inicio do encerramento for informado
        /// </summary>
        public DateTime Data_Encerramento_Fim { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Caso null, nao considera no filtro
        /// </summary>
        public string Documento { get; set; } = string.Empty;
        /// <summary>
        /// Caso null, nao considera no filtro
        /// </summary>
        public string Numero_Serie { get; set; } = string.Empty;
        /// <summary>
        /// Caso null, nao considera no filtro
        /// </summary>
        public string Numero_Lote { get; set; } = string.Empty;
        /// <summary>
        /// Caso null, nao considera no filtro
        /// </summary>
        public string Cliente_Nome_Parcial { get; set; } = string.Empty;
    }
}
