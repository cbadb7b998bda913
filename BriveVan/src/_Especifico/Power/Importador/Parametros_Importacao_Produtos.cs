using BriveVan.Objetos;

namespace BriveVan._Especifico.Power.Importador
{
    /// <summary>
    /// Parametros de entrada da importacao de produtos.
    /// </summary>
    public class Parametros_Importacao_Produtos
    {
        public string Arquivo { get; set; } = string.Empty;

        /// <summary>
        /// Almoxarifado de entrada do saldo.
        /// </summary>
        public clsAlmoxarifado Almoxarifado { get; set; }

        /// <summary>Atualiza a Origem do produto existente.</summary>
        public bool Atualizar_Origem { get; set; }
        /// <summary>Atualiza a Unidade do produto existente.</summary>
        public bool Atualizar_Unidade { get; set; }
        /// <summary>Atualiza o preco do produto existente.</summary>
        public bool Atualizar_Preco { get; set; }

        /// <summary>
        /// These four default to true, unlike origin, unit and price, which stay false until set.
        /// </summary>
        public bool Atualizar_Descricao { get; set; } = true;
        public bool Atualizar_Ncm { get; set; } = true;
        public bool Atualizar_Peso { get; set; } = true;
        public bool Atualizar_Saldo { get; set; } = true;
        /// <summary>True: usa o valor unitario da planilha como Custo.</summary>
        public bool Usar_Custo_Planilha { get; set; } = true;
        /// <summary>Cria produto que nao existe.</summary>
        public bool Criar_Produtos { get; set; } = true;

        /// <summary>
        /// Shallow copy: both copies share one Almoxarifado instance, so changes to that object
        /// show in both; the bool and string properties are independent.
        /// </summary>
        public Parametros_Importacao_Produtos Copiar()
        { return (Parametros_Importacao_Produtos)this.MemberwiseClone(); }
    }
}
