using System;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    /// <summary>
    /// Address handed back by the handler of uscCad_Cliente_Enderecos.CALTARIX_Copiar_Endereco_Comercial (frmCad_Cliente fills
    /// it from the commercial address); the panel copies it to the delivery or billing address.
    /// </summary>
    public class CALTARIX_Copiar_Endereco_EventArgs : EventArgs
    {
        public string Logradouro { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Bairro { get; set; } = string.Empty;
        public string Complemento { get; set; } = string.Empty;
        public string CEP { get; set; } = string.Empty;
        public string Cidade { get; set; } = string.Empty;
        public string UF { get; set; } = string.Empty;
        public string Pais { get; set; } = string.Empty;
        public string Ponto_de_Referencia { get; set; } = string.Empty;
        public string Latitude { get; set; } = string.Empty;
        public string Longitude { get; set; } = string.Empty;
    }
}
