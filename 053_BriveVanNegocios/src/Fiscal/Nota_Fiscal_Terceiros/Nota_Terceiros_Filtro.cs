/*
 * Carries search criteria for third-party note queries as plain settable properties, with three
 * small enums for the option-type choices. It holds no logic, so each field means only what the
 * code reading it makes of it.
 */
using System;
using BriveVan.Objetos;
using BriveVan.Objetos.Util;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    #region " Filtro "

    public class Nota_Terceiros_Filtro
    {
        /// <summary>
        /// Every enum member has an explicit number, so reordering the members does not change a
        /// value that is stored or passed on.
        /// </summary>
        public enum eAuditoria_SPED
        {
            Todos = 0,
            Auditados = 1,
            Nao_Auditados = 2
        }
        public enum eTipo_Data
        {
            Emissao = 0,
            Entrada = 1,
        }
        public enum eTipo_Emitente
        {
            Cliente = 0,
            Fornecedor = 1
        }

        /// <summary>
        /// Reference filters start null, text filters start empty and numbers start at zero, and
        /// nothing here marks any field as required.
        /// </summary>
        public BriveVan.Objetos.clsFilial Filial { get; set; } = null;
        public clsTipo_Movimento Tipo_Movimento { get; set; } = null;
        public string Pedido { get; set; } = string.Empty;
        public string Nota_Entrada { get; set; } = string.Empty;
        public string Documento_Atendido { get; set; } = string.Empty;
        public string Solicitacao_Cotacao { get; set; } = string.Empty;
        public double ID_Cotacao { get; set; } = 0;
        public string Fornecedores_SQL_IN { get; set; } = string.Empty;
        public clsProduto Produto { get; set; } = null;
        public eTipo_Data Tipo_Data { get; set; } = eTipo_Data.Emissao;
        /// <summary>
        /// Data_Preenchida is a separate flag from the two dates, which start at DateTime.MinValue.
        /// The creation dates below use the same pairing.
        /// </summary>
        public Boolean Data_Preenchida { get; set; } = false;
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        /// <summary>
        /// The Apenas_ flags are independent booleans. Nothing here stops two that exclude each
        /// other, such as national and imported origin, from both being true.
        /// </summary>
        public Boolean Apenas_Origem_Nacional { get; set; } = false;
        public Boolean Apenas_Origem_Importado { get; set; } = false;
        public Boolean Apenas_Itens_Pendentes_ou_Entregues_Parcialmente { get; set; } = false;
        public Boolean Apenas_Itens_Totalmente_Pendentes { get; set; } = false;
        public Boolean Apenas_Itens_Totalmente_Entregues { get; set; } = false;
        public Boolean Apenas_Aprovacao_Aguardando { get; set; } = false;
        public Boolean Apenas_Aprovacao_Aprovados { get; set; } = false;
        public Boolean Apenas_Aprovacao_Rejeitados { get; set; } = false;
        public Boolean Obs_Item_Uso_Venda { get; set; } = false;
        public Boolean Obs_Item_Uso_Estoque { get; set; } = false;
        public Boolean Obs_Item_Uso_Interno { get; set; } = false;
        public Boolean Data_Criacao_Preenchida { get; set; } = false;
        public DateTime Data_Criacao_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Criacao_Final { get; set; } = DateTime.MinValue;
        public string Descricao_Parcial { get; set; } = string.Empty;
        public clsTipo_Pedido_Compra Tipo_de_Pedido { get; set; } = null;
    }

    #endregion
}
