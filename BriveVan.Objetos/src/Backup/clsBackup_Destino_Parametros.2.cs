/*
 * Carries the connection settings of a backup destination and converts them to and from a compact
 * JSON string with the Chilkat JsonObject. Ler answers blank or unparsable input with defaults,
 * Gravar writes every field back, and Porta_Efetiva picks a port from the destination type when
 * none is set.
 */
using Chilkat;

namespace BriveVan.Objetos.Backup
{
    public class clsBackup_Destino_Parametros
    {
        public enum eTls
        {
            Nenhum = 0,
            Explicito = 1,
            Implicito = 2
        }

        public string Host { get; set; } = string.Empty;
        public int Porta { get; set; } = 0;
        public string Usuario { get; set; } = string.Empty;
        public eTls Tls { get; set; } = eTls.Nenhum;
        public bool Passivo { get; set; } = true;
        public bool Aceitar_Certificado { get; set; } = false;
        public string Impressao_Digital { get; set; } = string.Empty;
        public string Bucket { get; set; } = string.Empty;
        public string Regiao { get; set; } = string.Empty;

        /// <summary>
        /// Keys missing from the JSON keep the defaults of the new object, so a partial document
        /// fills only the fields it names; blank text or a failed Load returns all defaults.
        /// </summary>
        public static clsBackup_Destino_Parametros Ler(string sJson)
        {
            clsBackup_Destino_Parametros objP = new();

            if (string.IsNullOrWhiteSpace(sJson))
                return objP;

            JsonObject objJson = new();

            if (!objJson.Load(sJson))
                return objP;

            if (objJson.HasMember("host")) objP.Host = objJson.StringOf("host") ?? string.Empty;
            if (objJson.HasMember("porta")) objP.Porta = objJson.IntOf("porta");
            if (objJson.HasMember("usuario")) objP.Usuario = objJson.StringOf("usuario") ?? string.Empty;
            // The number is cast without a range check, so any integer becomes an eTls even when
            // it matches no member.
            if (objJson.HasMember("tls")) objP.Tls = (eTls)objJson.IntOf("tls");
            if (objJson.HasMember("passivo")) objP.Passivo = objJson.BoolOf("passivo");
            if (objJson.HasMember("aceitar_certificado")) objP.Aceitar_Certificado = objJson.BoolOf("aceitar_certificado");
            if (objJson.HasMember("impressao_digital")) objP.Impressao_Digital = objJson.StringOf("impressao_digital") ?? string.Empty;
            if (objJson.HasMember("bucket")) objP.Bucket = objJson.StringOf("bucket") ?? string.Empty;
            if (objJson.HasMember("regiao")) objP.Regiao = objJson.StringOf("regiao") ?? string.Empty;

            return objP;
        }

        public string Gravar()
        {
            JsonObject objJson = new();

            objJson.EmitCompact = true;

            // Strings are trimmed and null becomes empty, so Gravar followed by Ler gives back
            // trimmed values, not exactly the ones that were set.
            objJson.UpdateString("host", (Host ?? string.Empty).Trim());
            objJson.UpdateInt("porta", Porta);
            objJson.UpdateString("usuario", (Usuario ?? string.Empty).Trim());
            objJson.UpdateInt("tls", (int)Tls);
            objJson.UpdateBool("passivo", Passivo);
            objJson.UpdateBool("aceitar_certificado", Aceitar_Certificado);
            objJson.UpdateString("impressao_digital", (Impressao_Digital ?? string.Empty).Trim());
            objJson.UpdateString("bucket", (Bucket ?? string.Empty).Trim());
            objJson.UpdateString("regiao", (Regiao ?? string.Empty).Trim());

            return objJson.Emit();
        }

        /// <summary>
        /// A positive Porta always wins; otherwise the standard port of the protocol is used.
        /// Example: Porta 0 with FTP and Tls Implicito gives 990, the same with Explicito gives 21,
        /// and Pasta also falls through to 21.
        /// </summary>
        public int Porta_Efetiva(clsBackup_Destino.eTipo enTipo)
        {
            if (Porta > 0) return Porta;

            if (enTipo == clsBackup_Destino.eTipo.S3) return 443;
            if (enTipo == clsBackup_Destino.eTipo.SFTP) return 22;
            if (enTipo == clsBackup_Destino.eTipo.FTP && Tls == eTls.Implicito) return 990;

            return 21;
        }
    }
}
