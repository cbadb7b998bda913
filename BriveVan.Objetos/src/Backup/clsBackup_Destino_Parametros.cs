using Chilkat;
using System;

namespace BriveVan.Objetos.Backup
{
    /// <summary>
    /// Parametros especificos do destino remoto de backup (FTP/SFTP/S3), armazenados em
    /// <c>bkde_parametros</c> (JSON). Campo inexistente no JSON mantem o valor padrao.
    /// </summary>
    public class clsBackup_Destino_Parametros
    {
        /// <summary>
        /// Saved as an int under "tls", so the numbers must stay stable.
        /// </summary>
        public enum eTls
        {
            Nenhum = 0,    // conexao em claro
            Explicito = 1, // TLS negociado na porta de controle
            Implicito = 2  // TLS desde a conexao (porta 990 por padrao)
        }

        public string Host { get; set; } = string.Empty;
        public int Porta { get; set; } // <= 0 => default do tipo (FTP 21 / SFTP 22 / S3 443)
        public string Usuario { get; set; } = string.Empty;
        public eTls Tls { get; set; } // Tls - Aplicavel apenas ao FTP

        public bool Passivo { get; set; } = true; // FTP
        public bool Aceitar_Certificado { get; set; } // FTP/S3
        public string Impressao_Digital { get; set; } = string.Empty; // SFTP - impressao digital da chave de host

        public string Bucket { get; set; } = string.Empty; // S3
        public string Regiao { get; set; } = string.Empty; // S3

        public clsBackup_Destino_Parametros() { }

        /// <summary>
        /// Interpreta o JSON de parametros de um destino. Nao lanca excecao: JSON vazio/invalido retorna
        /// o objeto com os defaults.
        /// </summary>
        public static clsBackup_Destino_Parametros Ler(string sJson)
        {
            clsBackup_Destino_Parametros objP = new clsBackup_Destino_Parametros();

            if (string.IsNullOrWhiteSpace(sJson))
            {
                return objP;
            }

            JsonObject objJson = new JsonObject();
            if (!objJson.Load(sJson))
            {
                return objP;
            }

            // Each key is read only when it is present, so a missing key keeps its default. For
            // example, Passivo stays true without "passivo".
            if (objJson.HasMember("host"))
            {
                objP.Host = objJson.StringOf("host") ?? string.Empty;
            }
            if (objJson.HasMember("porta"))
            {
                objP.Porta = objJson.IntOf("porta");
            }
            if (objJson.HasMember("usuario"))
            {
                objP.Usuario = objJson.StringOf("usuario") ?? string.Empty;
            }
            if (objJson.HasMember("tls"))
            {
                // Cast without a range check, so a number such as 5 becomes an undefined eTls
                // value.
                objP.Tls = (eTls)objJson.IntOf("tls");
            }
            if (objJson.HasMember("passivo"))
            {
                objP.Passivo = objJson.BoolOf("passivo");
            }
            if (objJson.HasMember("aceitar_certificado"))
            {
                objP.Aceitar_Certificado = objJson.BoolOf("aceitar_certificado");
            }
            if (objJson.HasMember("impressao_digital"))
            {
                objP.Impressao_Digital = objJson.StringOf("impressao_digital") ?? string.Empty;
            }
            if (objJson.HasMember("bucket"))
            {
                objP.Bucket = objJson.StringOf("bucket") ?? string.Empty;
            }
            if (objJson.HasMember("regiao"))
            {
                objP.Regiao = objJson.StringOf("regiao") ?? string.Empty;
            }

            return objP;
        }

        /// <summary>
        /// Serializa os parametros para JSON compacto.
        /// </summary>
        public string Gravar()
        {
            // Every key is always written, including empty strings and a Porta of 0, so Ler
            // restores the same values. Strings are trimmed, so leading or trailing spaces do not
            // survive a round trip.
            JsonObject objJson = new JsonObject();
            objJson.EmitCompact = true;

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
        /// Porta efetiva do destino: a configurada; ou, quando <c>Porta &lt;= 0</c>, o default do tipo/TLS.
        /// </summary>
        public int Porta_Efetiva(clsBackup_Destino.eTipo enTipo)
        {
            // Examples: Porta 2121 is returned as it is. Porta 0 with S3 gives 443. Porta 0 with
            // SFTP gives 22 whatever Tls is. Porta -1 with FTP and Implicito gives 990.
            if (Porta > 0)
            {
                return Porta;
            }
            if (enTipo == clsBackup_Destino.eTipo.S3)
            {
                return 443;
            }
            if (enTipo == clsBackup_Destino.eTipo.SFTP)
            {
                return 22;
            }
            // FTP/FTPS
            return (enTipo == clsBackup_Destino.eTipo.FTP && Tls == eTls.Implicito ? 990 : 21);
        }
    }
}
