/*
 * Groups constant string codes into nested static classes: one apuração identifier, one dimension
 * of the supply profile, and four document-type codes the apuração reads. The values are uppercase
 * words joined by underscores, and two of them separate own returns from third-party returns.
 */
namespace BriveVan.Negocios.Servicos.Contrato
{
    public static class Contrato_Apuracao_Identificadores
    {
        // Identificadores de apuração.
        public static class Apuracao
        {
            public const string Fornecimento_Rol = "FORNECIMENTO_ROL";
        }

        // Dimensões do perfil de fornecimento.
        public static class Perfil_Fornecimento_Rol
        {
            public const string Quantidade = "QUANTIDADE";
        }

        // Tipos de documento consumidos pela apuração.
        public static class Tipo_Documento
        {
            public const string Pedido = "PEDIDO";
            public const string Venda = "VENDA";
            public const string Devolucao_Propria = "DEVOLUCAO_PROPRIA";
            public const string Devolucao_Terceiro = "DEVOLUCAO_TERCEIRO";
        }
    }
}
