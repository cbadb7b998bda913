using System;

namespace BriveVan.Negocios.Financeiro.Titulo_Pagar
{
    /// <summary>
    /// Instância de filtros para aplicar na pesquisa dos títulos a pagar.
    /// </summary>
    public class Titulo_Pagar_Filtro
    {
        #region Enum

        /// <summary>
        /// Tipo de data que será utilizado nos filtros de title a pagar.
        /// </summary>
        public enum eTipoData : int
        {
            Vencimento = 0,
            Emissao = 1,
            Quitacao = 2,
        }

        #endregion

        /// <summary>
        /// Objeto da filial, utilizado para aplicar filtragem por filial específica.
        /// </summary>
        public BriveVan.Objetos.clsFilial Filial { get; set; }

        /// <summary>
        /// Define o texto com termo que cujo LIKE será aplicado na busca de documentos.
        /// </summary>
        public String Texto_Parcial_Documento { get; set; } = string.Empty;

        /// <summary>
        /// Define o texto com termo que cujo LIKE será aplicado na busca do complemento do título.
        /// </summary>
        public String Texto_Parcial_Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Define o texto com termo que cujo LIKE será aplicado na busca das observações do título.
        /// </summary>
        public String Texto_Parcial_Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Data base que será utilizado para filtrar este grid.
        /// </summary>
        public Titulo_Pagar_Filtro.eTipoData Tipo_Data { get; set; } = eTipoData.Emissao;

        /// <summary>
        /// Define o texto com termo que cujo LIKE será aplicado na busca do pagador do título.
        /// </summary>
        public String Texto_Parcial_Pagador { get; set; } = string.Empty;

        /// <summary>
        /// Define se os fornecedores a serem filtrados serão os que forem informados. Propriedade usada internamente para armazenar o SQL In que será aplicado na consulta.
        /// </summary>
        public String Fornecedores_SQL_IN { get; set; } = string.Empty;

        /// <summary>
        /// Define se a data está sendo aplicada ou não. Preencher Data_Inicial e Data_Final para ativar este filtro.
        /// </summary>
        public Boolean Data_Preenchida { get; set; } = false;

        /// <summary>
        /// Definição da Data Inicial. Ira usar a propriedade Tipo_Data. Para ativar este filtro é preciso marcar o check "Data_Preenchida"
        /// </summary>
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Definição da Data Final. Ira usar a propriedade Tipo_Data. Para ativar este filtro é preciso marcar o check "Data_Preenchida"
        /// </summary>
        public DateTime Data_Final { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Aplica o filtro para busca de parcelas apenas posição parcial.
        /// </summary>
        public Boolean Apenas_Posicao_Parcial { get; set; } = false;

        /// <summary>
        /// Aplica o filtro para busca de parcelas apenas posição pendentes.
        /// </summary>
        public Boolean Apenas_Posicao_Pendentes { get; set; } = false;

        /// <summary>
        /// Aplica o filtro para busca de parcelas apenas posição liquidado.
        /// </summary>
        public Boolean Apenas_Posicao_Liquidado { get; set; } = false;

        /// <summary>
        /// Conta Fluxo de Caixa que será definida para filtrar os registros.
        /// </summary>
        public BriveVan.Objetos.clsConta_Fluxo_Caixa Conta_Fluxo_Caixa { get; set; }

        /// <summary>
        /// Define se os Centros de custo a serem filtrados serão os que forem informados. Propriedade usada internamente para armazenar o SQL In que será aplicado na consulta.
        /// </summary>
        public String Centros_Custo_SQL_IN { get; set; } = string.Empty;

        /// <summary>
        /// Propriedade para definir qual carteira será aplicada.
        /// </summary>
        public BriveVan.Objetos.clsCarteira_Titulo Carteira { get; set; }

        /// <summary>
        /// Propriedade para definir qual forma de pagamento será aplicada.
        /// </summary>
        public BriveVan.Objetos.clsTipo_Pagamento Tipo_Pagamento { get; set; }

    }
}
