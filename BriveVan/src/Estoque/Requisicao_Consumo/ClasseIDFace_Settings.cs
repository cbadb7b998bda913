/*
 * Holds the reader's connection settings and the user record it returns; clsIDFace_Service builds
 * its HTTP clients from BaseUrl and sends Username and Password at each login.
 */
namespace BriveVan.Estoque.Requisicao_Consumo
{
    public class clsIDFace_Settings
    {
        public string Host { get; set; }
        public int Port { get; set; } = 80;
        public string Username { get; set; }
        public string Password { get; set; }
        public double? DeviceUtcOffsetHours { get; set; }

        public string BaseUrl => Port == 80
            ? "http://" + Host
            : $"http://{Host}:{Port}";
    }

    /// <summary>Registro completo de usuário retornado pelo leitor.</summary>
    public class clsIDFace_UserRecord
    {
        public long   Id           { get; set; }
        public string Name         { get; set; } = "";
        public string Registration { get; set; } = "";
        public int    Departament  { get; set; } = 1;
        public bool   HasPhoto     { get; set; }
    }
}
