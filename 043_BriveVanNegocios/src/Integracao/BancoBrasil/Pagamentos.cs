using System;
using CALTARIX;
using CALTARIX.Bancario.BB.Std.API;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Integracao.BancoBrasil
{
    /// <summary>
    /// Missing from the first commit; written from its caller, Lote_Teste.Tipo_Pagamento_Pix ("O tipo de
    /// pagamento Pix lido no banco de dados"): the payment type (tipoPagamento) a Pix lot carries.
    /// </summary>
    public static class Pagamentos
    {
        /// <summary>
        /// The setting that holds it, named as the other bank API settings (Configuracao_API: BANCO_API_001_...).
        /// </summary>
        public const string cntParam_Tipo_Pagamento_Pix = "BANCO_API_001_PIX_TIPO_PAGAMENTO";

        /// <summary>
        /// The stored type; payments to suppliers (clsPagamentos_Lote.cntTipo_Pagamento_Fornecedores) when none is stored.
        /// </summary>
        public static int Tipo_Pagamento_Pix(ConexaoSqlClient objConexao)
        {
            return Convert.ToInt32(clsParametro.Pegar(objConexao, cntParam_Tipo_Pagamento_Pix, clsPagamentos_Lote.cntTipo_Pagamento_Fornecedores.ToString()).Valor);
        }
    }
}
