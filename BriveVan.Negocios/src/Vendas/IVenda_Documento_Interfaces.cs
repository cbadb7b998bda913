using System;
using System.Collections.Generic;
using System.Data;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Editing of a sales document's installments, as the installments screen (uscVenda_Duplicatas)
    /// drives it; Venda_Documento and Nota_Fiscal_Propria_Inclusao implement it.
    /// </summary>
    public interface IVenda_Duplicatas_Edicao
    {
        Exception Grade_Duplicatas(out Venda_Grade_Duplicatas grade, CALTARIX.ConexaoSqlClient objConexao = null);
        Exception Refazer_Parcelas(out List<string> avisos, CALTARIX.ConexaoSqlClient objConexao = null);
        Exception Definir_Condicao_Pagamento(string sCondicao_ID, out List<string> avisos, CALTARIX.ConexaoSqlClient objConexao = null);
        void Escolher_Condicao_Personalizada();
        void Definir_Nome_Personalizada(string sNome);
        Exception Saldo_Parcelas(out decimal dSaldo, CALTARIX.ConexaoSqlClient objConexao = null);
        Exception Adicionar_Parcela(int iDias, decimal dValor, CALTARIX.ConexaoSqlClient objConexao = null);
        Exception Remover_Parcela(int iParcela);
        void Reiniciar_Parcelas();
        Exception Tipos_Pagamento(int iParcela, out DataTable dtTipos, CALTARIX.ConexaoSqlClient objConexao = null);
        Exception Definir_Tipo_Pagamento(int iParcela, string sTipo_ID, int iTipo_Uso);
    }

    /// <summary>
    /// The rooms (ambientes) of a sales document, as frmVenda_Ambientes edits them.
    /// </summary>
    public interface IVenda_Ambientes
    {
        List<Venda_Ambiente_Item> Itens_Ambiente();
        List<Venda_Ambiente> Ambientes();
        Exception Definir_Ambiente(List<object> origens, string sAmbiente);
        Exception Mover_Ambiente(string sAmbiente, bool bSubir);
        Exception Ambientes_Sugeridos(out List<string> ambientes, CALTARIX.ConexaoSqlClient objConexao = null);
        object Guardar_Ambientes();
        void Restaurar_Ambientes(object foto);
    }

    /// <summary>
    /// The sellers' share and commission of a sales document (AZ), as uscOrcamento_Comissao_AZ shows it.
    /// </summary>
    public interface IVenda_AZ_Comissao
    {
        IVenda_Cabecalho AZ_Cabecalho { get; }
        decimal AZ_Participacao(int iVendedor);
        Exception AZ_Definir_Participacao(decimal dVendedor_1, decimal dVendedor_2, decimal dVendedor_3);
        Exception AZ_Calcular_Comissao(out Venda_AZ_Comissao comissao, CALTARIX.ConexaoSqlClient objConexao = null);
    }
}
