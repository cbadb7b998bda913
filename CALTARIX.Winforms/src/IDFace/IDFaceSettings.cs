namespace CALTARIX.Winforms.IDFace
{
    /// <summary>
    /// Configurações de conexão com o iDFace (Control iD).
    /// Padrão: 192.168.15.200:80 — admin/admin
    /// </summary>
    public class IDFaceSettings
    {
        public string Host     { get; set; } = "192.168.15.200";
        public int    Port     { get; set; } = 80;
        public string Username { get; set; } = "admin";
        public string Password { get; set; } = "admin";

        public string BaseUrl => Port == 80
            ? $"http://{Host}"
            : $"http://{Host}:{Port}";
    }
}
