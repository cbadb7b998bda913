namespace CALTARIX.D4Sign
{
    public class clsUsuarios
    {
        public string Nome { get; set; }
        public string Email { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// The service's flag for access to the shared vault only, as it comes.
        /// </summary>
        public string Acesso { get; set; }
    }
}
