namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Holds only plain properties with no behaviour; none of the record classes shown here read
    /// it, so its values never reach the pipe-delimited output.
    /// </summary>
    class MapeamentoEspecie
    {
        /// <summary>
        /// Id da tabela padrão #
        /// </summary>
        public int CodiEsp { get; set; }

        /// <summary>
        /// Modalidade do Documento Fiscal presente na tabela padrão # 
        /// </summary>
        public int ModeEsp { get; set; }

        /// <summary>
        /// Código de autorização # 
        /// </summary>
        public string OrigemRe { get; set; }

        /// <summary>
        /// Código do modelo presente na tabela padrão #
        /// </summary>
        public int? CodigoM { get; set; }

        /// <summary>
        /// Tipo da espécie presente na tabela padrão # 
        /// </summary>
        public int? TipoEsp { get; set; }
    }
}
