/*
 * Holds one parsed record as flat properties, one for each field label that Pegar_Registros
 * recognises. Nearly every property is a string holding the valor attribute text exactly as
 * received, so readers must convert numbers, dates and flags themselves. Only the product date and
 * the product price are typed.
 */
using System;

namespace BriveVan.Integracoes.FastCommerce
{
    /// <summary>
    /// One class serves order, customer and product-catalog replies alike. A given registro fills
    /// only the properties whose labels it contains, and the rest keep their defaults.
    /// </summary>
    public class clsRegistro
    {
        /// <summary>
        /// Set from the label "Núm". Like the other string properties it keeps the reply text
        /// unchanged, so leading zeros survive.
        /// </summary>
        public string Num { get; set; }
        /// <summary>
        /// Set from "Feito em" as plain text; no date parsing happens here, unlike
        /// Produto_DataProdAlteracao.
        /// </summary>
        public string Feito_em { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
        public string Tipo { get; set; }
        public string Empresa { get; set; }
        public string CPF_CNPJ { get; set; }
        public string RG_IE { get; set; }
        public string Endereco { get; set; }
        public string Logradouro { get; set; }
        public string Endereco_numero { get; set; }
        public string Endereco_complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Estado { get; set; }
        public string Pais { get; set; }
        public string CEP { get; set; }
        public string Telefone { get; set; }
        public string Celular { get; set; }
        public string FAX { get; set; }
        public string Nascido_em { get; set; }
        public string Obs_cliente { get; set; }
        public string Campo_1 { get; set; }
        public string Campo_2 { get; set; }
        public string Campo_3 { get; set; }
        public string Nome_Pedido { get; set; }
        public string Email_Pedido { get; set; }
        public string Endereco_Pedido { get; set; }
        public string Logradouro_Pedido { get; set; }
        public string Endereco_numero_Pedido { get; set; }
        public string Endereco_complemento_Pedido { get; set; }
        public string Bairro_Pedido { get; set; }
        public string Cidade_Pedido { get; set; }
        public string Estado_Pedido { get; set; }
        public string Pais_Pedido { get; set; }
        public string CEP_Pedido { get; set; }
        public string Telefone_Pedido { get; set; }
        public string FAX_Pedido { get; set; }
        public string Campo_1_Pedido { get; set; }
        public string Campo_2_Pedido { get; set; }
        public string Campo_3_Pedido { get; set; }
        /// <summary>
        /// Money-like values such as this one, Frete and Preco_unit stay strings, so their decimal
        /// separator is whatever the reply used.
        /// </summary>
        public string Total_sem_frete { get; set; }
        public string Frete { get; set; }
        public string Pagamento { get; set; }
        public string Cartao { get; set; }
        public string Tecnologia_Cartao { get; set; }
        public string Parcelas { get; set; }
        public string Juros_am { get; set; }
        public string Presente { get; set; }
        public string Status { get; set; }
        public string Obs_Pedido { get; set; }
        public string Entregue_em { get; set; }
        public string Obj_SEDEX { get; set; }
        public string Ref_Produto { get; set; }
        public string Cod_Barras { get; set; }
        public string Nome_Produto { get; set; }
        public string Qtd { get; set; }
        public string Preco_unit { get; set; }
        public string Msg_cliente { get; set; }
        public string Local_de_entrega { get; set; }
        public string NomeLocal { get; set; }
        public string Parceiro { get; set; }
        public string ThisfTransacao { get; set; }
        public string ThisfAutorizacao { get; set; }
        public string Esp1 { get; set; }
        public string Esp2 { get; set; }
        public string Esp3 { get; set; }
        public string Simp1 { get; set; }
        public string Simp2 { get; set; }
        public string Simp3 { get; set; }
        public string DescontoTotalSF { get; set; }
        public string IDProduto { get; set; }
        public string Embalar_produto { get; set; }
        public string Valor_embalagem_produto { get; set; }
        public string Valor_embalagem { get; set; }
        public string Cor { get; set; }
        public string Desconto_cupom { get; set; }
        /// <summary>
        /// Set from the label "ChangeFlagAPI" and kept as text; nothing in the parser interprets
        /// its value.
        /// </summary>
        public string ChangeFlagAPI { get; set; }

        //Produto Catalogo
        public string Produto_NomeCat { get; set; }
        /// <summary>
        /// This and the following Produto_ properties come from catalog labels without the prefix,
        /// so "CodProd" fills Produto_CodProd.
        /// </summary>
        public string Produto_CodProd { get; set; }
        public string Produto_NomeProd { get; set; }
        public string Produto_Descricao { get; set; }
        public string Produto_DescrLonga { get; set; }
        public string Produto_MetaKeywordsProd { get; set; }
        /// <summary>
        /// Parsed with DateTime.Parse in the current culture. When the label is absent it stays
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Produto_DataProdAlteracao { get; set; }
        /// <summary>
        /// Parsed with decimal.Parse in the current culture. When the label is absent it stays 0,
        /// which looks the same as a real zero price.
        /// </summary>
        public decimal Produto_Preco { get; set; }
        public string Produto_Adicional1 { get; set; }
        public string Produto_Adicional2 { get; set; }
        public string Produto_Adicional3 { get; set; }
    }
}
