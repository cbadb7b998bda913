namespace CALTARIX.NFSe.Schemas.Std.Jundiai
{
    /// <summary>
    /// Provider identity. Both values start as empty text and are stored unchanged, with no
    /// trimming or digit check.
    /// </summary>
    public class clsPrestador
    {
        private string myCnpj = string.Empty;
        /// <summary>
        /// Pega ou Seta o CNPJ do prestador.
        /// </summary>
        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }

        private string myInscricaoMunicipal = string.Empty;
        /// <summary>
        /// Pega ou Seta a InscricaoMunicipal do prestador.
        /// </summary>
        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }
    }
}
