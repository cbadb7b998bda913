/*
 * Reads host rows from stored procedures and turns them into display values, connection settings
 * and passwords. It also writes hosts and their contract links back, and tests FTP, FTPS and SFTP
 * destinations before saving. Tipo and Tipo_Gravado convert the cahost_tipo text to and from
 * clsBackup_Destino.eTipo, and Parametros lays the host and user columns over the parsed
 * cahost_parametros text. Passwords are read from cahost_senha first and from the legacy
 * cahost_pass only as a fallback, and Salvar rewrites both. Salvar and Excluir raise Alterados
 * once their procedure has run. Testar_Conexao opens a Chilkat Ftp2 or SFtp session and reports
 * failures through Motivo, which condenses the Chilkat log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFtp;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Backup;
using Chilkat;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using SqlDbType = System.Data.SqlDbType;

namespace ValroZa.FTP
{
    /// O cadastro dos destinos da interface guarda um host unico para FTP,
    /// SFTP e S3. Os campos novos recebem os valores equivalentes; os campos
    /// antigos permanecem enquanto os jobs ainda tiverem leitura legada.
    internal static class clsHost_Storage
    {
        /// <summary>
        /// These are the lowercase values stored in cahost_tipo. Tipo compares against them after
        /// trimming and lowercasing, so they must stay lowercase to match.
        /// </summary>
        public const string cntTipo_FTP  = "ftp";
        public const string cntTipo_SFTP = "sftp";
        public const string cntTipo_S3   = "s3";

        /// <summary>
        /// Raised with a null sender after Salvar or Excluir has executed its procedure.
        /// Salvar_Contrato does not raise it.
        /// </summary>
        public static event EventHandler Alterados;

        /// <summary>
        /// Unknown, empty or null text falls back to FTP. For example, " SFTP " gives SFTP, while
        /// "ftps" and null both give FTP.
        /// </summary>
        public static clsBackup_Destino.eTipo Tipo(string sTipo)
        {
            switch ((sTipo ?? string.Empty).Trim().ToLower())
            {
                case cntTipo_SFTP: return clsBackup_Destino.eTipo.SFTP;
                case cntTipo_S3:   return clsBackup_Destino.eTipo.S3;
                default:           return clsBackup_Destino.eTipo.FTP;
            }
        }

        /// <summary>
        /// Inverse of Tipo. Any enum value other than SFTP and S3 is written as "ftp".
        /// </summary>
        public static string Tipo_Gravado(clsBackup_Destino.eTipo enTipo)
        {
            switch (enTipo)
            {
                case clsBackup_Destino.eTipo.SFTP: return cntTipo_SFTP;
                case clsBackup_Destino.eTipo.S3:   return cntTipo_S3;
                default:                           return cntTipo_FTP;
            }
        }

        /// <summary>
        /// SFTP and S3 rows are labelled without parsing cahost_parametros. FTP rows are labelled
        /// by their TLS mode, so an FTP row with explicit TLS shows "FTPS (explícito)".
        /// </summary>
        public static string Tipo_Exibicao(DataRow row)
        {
            clsBackup_Destino.eTipo enTipo = Tipo(row["cahost_tipo"].ToString());
            if (enTipo == clsBackup_Destino.eTipo.SFTP)
            {
                return "SFTP";
            }
            if (enTipo == clsBackup_Destino.eTipo.S3)
            {
                return "S3";
            }
            clsBackup_Destino_Parametros objP = Parametros(row);
            switch (objP.Tls)
            {
                case clsBackup_Destino_Parametros.eTls.Explicito: return "FTPS (explícito)";
                case clsBackup_Destino_Parametros.eTls.Implicito: return "FTPS (implícito)";
                default:                                      return "FTP";
            }
        }

        /// <summary>
        /// A null cahost_parametros is parsed as an empty string. Host and Usuario are then
        /// overwritten from cahost_host and cahost_user, so those two columns win over anything in
        /// the parsed text. Both columns must exist in the row, because they are read directly.
        /// </summary>
        public static clsBackup_Destino_Parametros Parametros(DataRow row)
        {
            clsBackup_Destino_Parametros objP = clsBackup_Destino_Parametros.Ler(row["cahost_parametros"] == DBNull.Value
                ? string.Empty
                : row["cahost_parametros"].ToString());
            objP.Host = row["cahost_host"].ToString();
            objP.Usuario = row["cahost_user"].ToString();
            return objP;
        }

        /// <summary>
        /// Listar uses this to fill its computed Exibir_Storage column.
        /// </summary>
        public static bool Exibir_Storage(DataRow row)
        {
            // The new column wins when present and non-null; otherwise the legacy
            // cahost_visivel_brinobex decides, and null there means hidden.
            if (row.Table.Columns.Contains("cahost_exibir_storage")
                && row["cahost_exibir_storage"] != DBNull.Value)
            {
                return Convert.ToBoolean(row["cahost_exibir_storage"]);
            }
            return row["cahost_visivel_brinobex"] != DBNull.Value
                && Convert.ToBoolean(row["cahost_visivel_brinobex"]);
        }

        /// <summary>
        /// Only checks that either password column holds text; nothing is decrypted. Through Texto,
        /// an absent or null column counts as empty.
        /// </summary>
        public static bool Senha_Definida(DataRow row)
        {
            return Texto(row, "cahost_senha").Length > 0
                || Texto(row, "cahost_pass").Length > 0;
        }

        /// <summary>
        /// When cahost_senha has text, it is decrypted by clsCofre and cahost_pass is ignored. Only
        /// an empty cahost_senha falls through to the legacy column. If both are empty, the result
        /// is an empty string.
        /// </summary>
        public static string Senha(DataRow row)
        {
            string sGuardada = Texto(row, "cahost_senha");
            if (sGuardada.Length > 0)
            {
                return clsCofre.Decifrar(sGuardada);
            }
            string sLegada = Texto(row, "cahost_pass");
            return sLegada.Length > 0
                ? GlobalUtil.CALTARIXAdmin.Pegar_FTP_Pass(sLegada)
                : string.Empty;
        }

        /// <summary>
        /// Fills an existing CALTARIXFtp from a row. The host is trimmed, but the user is copied as
        /// stored.
        /// </summary>
        public static void Configurar_FTP(CALTARIXFtp caltarixFtp, DataRow row)
        {
            caltarixFtp.Host = row["cahost_host"].ToString().Trim();
            caltarixFtp.User = row["cahost_user"].ToString();
            caltarixFtp.Pass = Senha(row);

            // Rows without parametros leave the port, passive mode, TLS and certificate settings
            // on caltarixFtp exactly as they were before the call.
            if (Texto(row, "cahost_parametros").Trim().Length == 0)
            {
                return;
            }

            clsBackup_Destino_Parametros objP = Parametros(row);
            caltarixFtp.Porta = objP.Porta_Efetiva(clsBackup_Destino.eTipo.FTP);
            caltarixFtp.Passivo = objP.Passivo;
            // This direct enum cast only works if both eTls enums use the same underlying numbers
            // for Nenhum, Explicito and Implicito.
            caltarixFtp.Tls = (CALTARIXFtp.eTls)objP.Tls;
            caltarixFtp.Aceitar_Certificado = objP.Aceitar_Certificado;
        }

        /// <summary>
        /// Returns an empty string when the column is missing or DBNull. Result sets that lack the
        /// newer columns can therefore be read without checks, and callers can test Length
        /// directly.
        /// </summary>
        private static string Texto(DataRow row, string sColuna)
        {
            return row.Table.Columns.Contains(sColuna)
                && row[sColuna] != DBNull.Value
                ? row[sColuna].ToString() : string.Empty;
        }

        /// <summary>
        /// Loads sp_ADMIN_Hosts_Listar and adds two computed columns that are filled row by row in
        /// memory; they are never written back. The connection is closed in finally, even when
        /// loading or computing throws.
        /// </summary>
        public static DataTable Listar()
        {
            ConexaoSqlClient oCon = null;
            try
            {
                oCon = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                Stored_Procedure stpLista = new Stored_Procedure("sp_ADMIN_Hosts_Listar");
                oCon.Carregar_Stored_Procedure(stpLista);

                DataTable dt = stpLista.Retorno_DataSet.Tables[0];
                // DataColumnCollection.Add throws if the procedure already returns a column with
                // either of these names.
                dt.Columns.Add("Tipo_Exibicao", typeof(string));
                dt.Columns.Add("Exibir_Storage", typeof(bool));
                foreach (DataRow row in dt.Rows)
                {
                    row["Tipo_Exibicao"] = Tipo_Exibicao(row);
                    row["Exibir_Storage"] = Exibir_Storage(row);
                }
                return dt;
            }
            finally { if (oCon != null) oCon.Fechar(); }
        }

        public static int Salvar(DataRow rowAtual, string sNome, clsBackup_Destino.eTipo enTipo,
            clsBackup_Destino_Parametros objParametros, string sSenha_Digitada,
            string sPasta, string sObservacoes, bool bExibir_Storage,
            string sPasta_Clientes, bool bDestino_Backup)
        {
            // A blank typed password keeps the stored one by decrypting it from rowAtual. It is
            // then re-encrypted below. Example: editing a host with the field left empty resends
            // its current password, while a new host with an empty field gets an empty password.
            string sSenha = (sSenha_Digitada ?? string.Empty).Length > 0
                ? sSenha_Digitada
                : (rowAtual == null ? string.Empty : Senha(rowAtual));

            /// O campo legado cahost_pass so vale para FTP sem TLS.
            bool bLegado_Grava = enTipo == clsBackup_Destino.eTipo.FTP
                && objParametros.Tls == clsBackup_Destino_Parametros.eTls.Nenhum;
            // bLegado_Grava also drives @cahost_visivel_brinobex. So FTPS, SFTP and S3 hosts
            // always get a false legacy visibility flag, even when bExibir_Storage is true.
            ConexaoSqlClient oCon = null;
            try
            {
                oCon = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                Stored_Procedure stp = new Stored_Procedure("sp_ADMIN_Hosts_Salvar");
                stp.Adicionar_Parametro("@cahost_id", SqlDbType.Int,
                    rowAtual == null ? (object)DBNull.Value : Convert.ToInt32(rowAtual["cahost_id"]));
                stp.Adicionar_Parametro("@cahost_nome", SqlDbType.VarChar, sNome.Trim());
                stp.Adicionar_Parametro("@cahost_tipo", SqlDbType.VarChar, Tipo_Gravado(enTipo));
                stp.Adicionar_Parametro("@cahost_host", SqlDbType.VarChar, objParametros.Host.Trim());
                stp.Adicionar_Parametro("@cahost_user", SqlDbType.VarChar, objParametros.Usuario.Trim());
                stp.Adicionar_Parametro("@cahost_remote_dir", SqlDbType.VarChar, sPasta);
                stp.Adicionar_Parametro("@cahost_observacoes", SqlDbType.VarChar,
                    string.IsNullOrWhiteSpace(sObservacoes) ? (object)DBNull.Value : sObservacoes.Trim());
                stp.Adicionar_Parametro("@cahost_parametros", SqlDbType.VarChar,
                    objParametros.Gravar());
                stp.Adicionar_Parametro("@cahost_exibir_storage", SqlDbType.Bit, bExibir_Storage);
                stp.Adicionar_Parametro("@cahost_visivel_brinobex", SqlDbType.Bit,
                    bExibir_Storage && bLegado_Grava);
                // If Cifrar returns null, the ?? operator sends DBNull instead.
                stp.Adicionar_Parametro("@cahost_senha", SqlDbType.VarChar,
                    clsCofre.Cifrar(sSenha) ?? (object)DBNull.Value);
                /// So regrava quando o destino e o que o Config.exe decifra
                /// (FTP sem TLS) e ha senha: SFTP/S3 nao usam este campo.
                stp.Adicionar_Parametro("@cahost_pass", SqlDbType.VarChar,
                    bLegado_Grava && sSenha.Length > 0
                    ? GlobalUtil.CALTARIXAdmin.Cifrar_FTP_Pass(sSenha)
                    : string.Empty);
                stp.Adicionar_Parametro("@empl_pkey", SqlDbType.Char,
                    GlobalUtil.Logon.Usuario_Logado.Funcionario.ID);
                // Declared as a return parameter. Its value is read through Retorno_Valor only
                // after Executar_Stored_Procedure has run.
                stp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                /// Pasta onde ficam os contratos no destino.
                stp.Adicionar_Parametro("@cahost_pasta_clientes", SqlDbType.VarChar,
                    (sPasta_Clientes ?? string.Empty).Trim());
                stp.Adicionar_Parametro("@cahost_destino_backup", SqlDbType.Bit, bDestino_Backup);

                oCon.Executar_Stored_Procedure(stp);
                int iChave = Convert.ToInt32(stp.Retorno_Valor);
                // This line is reached only when the procedure did not throw. On an exception, the
                // connection still closes and the exception propagates without raising Alterados.
                Alterados?.Invoke(null, EventArgs.Empty);
                return iChave;
            }
            finally { if (oCon != null) oCon.Fechar(); }
        }

        /// <summary>
        /// Returns the first table of sp_ADMIN_Hosts_Contratos_Listar for one host id.
        /// </summary>
        public static DataTable Listar_Contratos(int iHost)
        {
            ConexaoSqlClient oCon = null;
            try
            {
                oCon = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                Stored_Procedure stpLista = new Stored_Procedure("sp_ADMIN_Hosts_Contratos_Listar");
                stpLista.Adicionar_Parametro("@cahost_id", SqlDbType.Int, iHost);
                oCon.Carregar_Stored_Procedure(stpLista);
                return stpLista.Retorno_DataSet.Tables[0];
            }
            finally { if (oCon != null) oCon.Fechar(); }
        }

        /// <summary>
        /// A null sPasta or sBases means that parameter is not added at all. An empty string, by
        /// contrast, is sent. Bases are normalised by Lista_Bases and joined with "; ". For
        /// example, " da;DA;; db " is sent as two entries, da and db.
        /// </summary>
        public static void Salvar_Contrato(int iHost, int iContrato, string sPasta, string sBases = null)
        {
            ConexaoSqlClient oCon = null;
            try
            {
                oCon = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                Stored_Procedure stp = new Stored_Procedure("sp_ADMIN_Hosts_Contrato_Salvar");
                stp.Adicionar_Parametro("@cahost_id", SqlDbType.Int, iHost);
                stp.Adicionar_Parametro("@conts_id", SqlDbType.Int, iContrato);
                if (sPasta != null)
                {
                    stp.Adicionar_Parametro("@pasta", SqlDbType.VarChar, sPasta.Trim());
                }
                if (sBases != null)
                {
                    stp.Adicionar_Parametro("@bases", SqlDbType.VarChar,
                        string.Join("; ", Lista_Bases(sBases)));
                }
                stp.Adicionar_Parametro("@empl_pkey", SqlDbType.Char,
                    GlobalUtil.Logon.Usuario_Logado.Funcionario.ID);
                oCon.Executar_Stored_Procedure(stp);
            }
            finally { if (oCon != null) oCon.Fechar(); }
        }

        /// Pasta onde o contrato fica dentro do destino: a pasta dos clientes
        /// do host, uma barra no meio e o fim SEMPRE com barra. "" ou "/"
        /// viram a raiz do servidor.
        public static string Pasta_Contrato(string sPasta_Clientes, string sSubpasta)
        {
            // Backslashes become forward slashes, so "clientes\\" is treated like "clientes/". The
            // base is not forced to start with a slash.
            string sBase = (sPasta_Clientes ?? string.Empty).Trim().Replace('\\', '/');
            if (sBase.Length == 0)
            {
                sBase = "/";
            }
            if (!sBase.EndsWith("/"))
            {
                sBase += "/";
            }

            string sDentro = (sSubpasta ?? string.Empty).Trim().Replace('\\', '/');
            if (sDentro.Length == 0)
            {
                return sBase;
            }

            /// Subpasta absoluta vale inteira (sai da pasta dos clientes).
            string sPasta_Contrato = sDentro.StartsWith("/")
                ? sDentro
                : sBase + sDentro;
            // Example: ("/clientes", "acme") gives "/clientes/acme/". ("/clientes", "/outra")
            // gives "/outra/". (null, "acme") gives "/acme/".
            return sPasta_Contrato.EndsWith("/")
                ? sPasta_Contrato
                : sPasta_Contrato + "/";
        }

        /// "da; db" -> {da, db}, sem espaco e sem repeticao, sem diferenciar caixa.
        public static List<string> Lista_Bases(string sBases)
        {
            // Empty pieces from ";;" or a trailing ";" are dropped. Entries that differ only in
            // case count once.
            return (sBases ?? string.Empty).Split(';')
                .Select(s => s.Trim()).Where(s => s.Length > 0)
                .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// O inverso: a pasta de um contrato tirada do cadastro, em "subpasta"
        /// para o campo do formulario. Pasta fora da pasta dos clientes volta
        /// absoluta.
        public static string Subpasta_Da_Pasta(string sPasta_Clientes, string sPasta)
        {
            // The base is built through Pasta_Contrato so both sides share the same slash rules.
            // Example: base "/clientes/" and pasta "/Clientes/acme/" match case-insensitively and
            // give "acme". The pasta "/outra/x" gives "/outra/x". A pasta equal to the base gives
            // an empty string.
            string sBase = Pasta_Contrato(sPasta_Clientes, string.Empty);
            string sX = (sPasta ?? string.Empty).Trim().Replace('\\', '/');
            if (sX.Length == 0)
            {
                return string.Empty;
            }

            // Relative stored paths get a leading slash so they compare as absolute paths against
            // the base.
            if (!sX.StartsWith("/"))
            {
                sX = "/" + sX;
            }
            if (!sX.EndsWith("/"))
            {
                sX += "/";
            }

            if (string.Equals(sX, sBase, StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }
            return sX.StartsWith(sBase, StringComparison.OrdinalIgnoreCase)
                ? sX.Substring(sBase.Length).TrimEnd('/')
                : sX.TrimEnd('/');
        }

        /// <summary>
        /// Deletes through sp_ADMIN_Hosts_Excluir and raises Alterados only if the call did not
        /// throw.
        /// </summary>
        public static void Excluir(int iID)
        {
            ConexaoSqlClient oCon = null;
            try
            {
                oCon = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                Stored_Procedure stp = new Stored_Procedure("sp_ADMIN_Hosts_Excluir");
                stp.Adicionar_Parametro("@cahost_id", SqlDbType.Int, iID);
                oCon.Executar_Stored_Procedure(stp);
                Alterados?.Invoke(null, EventArgs.Empty);
            }
            finally { if (oCon != null) oCon.Fechar(); }
        }

        /// <summary>
        /// The password arrives as an argument rather than from a row, so a form can test values
        /// that are not yet saved. A blank host fails before any network call. Exceptions from the
        /// tests become a failure result, so callers only ever receive a Resultado_Teste.
        /// </summary>
        public static Resultado_Teste Testar_Conexao(clsBackup_Destino.eTipo enTipo,
            clsBackup_Destino_Parametros objParametros, string sSenha, string sPasta)
        {
            if (objParametros.Host.Trim().Length == 0)
            {
                return Resultado_Teste.Falha("Informe o servidor.");
            }

            if (enTipo == clsBackup_Destino.eTipo.S3)
            {
                /// Sem teste proprio no S3 ainda.
                return Resultado_Teste.Falha("O teste de S3 fica para a etapa própria do "
                    + "S3 no Storage. O cadastro pode ser gravado sem ele.");
            }

            try
            {
                return enTipo == clsBackup_Destino.eTipo.SFTP
                    ? Testar_SFTP(objParametros, sSenha, sPasta)
                    : Testar_FTP(objParametros, sSenha, sPasta);
            }
            catch (Exception ex)
            {
                return Resultado_Teste.Falha("Erro inesperado no teste. " + ex.Message);
            }
        }

        /// <summary>
        /// A new Ftp2 is created for each test. Explicito maps to AuthTls, Implicito maps to Ssl,
        /// and Nenhum sets neither flag. Connect both connects and logs in, which is why one
        /// failure message covers both steps.
        /// </summary>
        private static Resultado_Teste Testar_FTP(clsBackup_Destino_Parametros objParametros,
            string sSenha, string sPasta)
        {
            Ftp2 objFtp = new Ftp2();
            objFtp.Hostname = objParametros.Host.Trim();
            objFtp.Port = objParametros.Porta_Efetiva(clsBackup_Destino.eTipo.FTP);
            objFtp.Username = objParametros.Usuario;
            objFtp.Password = sSenha;
            objFtp.Passive = objParametros.Passivo;
            objFtp.AuthTls = objParametros.Tls == clsBackup_Destino_Parametros.eTls.Explicito;
            objFtp.Ssl = objParametros.Tls == clsBackup_Destino_Parametros.eTls.Implicito;
            /// Com TLS o certificado do servidor e conferido, a menos que o
            /// host esteja marcado para aceitar qualquer certificado.
            objFtp.RequireSslCertVerify = objParametros.Tls != clsBackup_Destino_Parametros.eTls.Nenhum
                && !objParametros.Aceitar_Certificado;

            // The address is built from the values already set on objFtp, e.g. "host:21", so
            // messages show the port actually used.
            string sEndereco = string.Format("{0}:{1}", objFtp.Hostname, objFtp.Port);
            try
            {
                if (!objFtp.Connect())
                {
                    return Resultado_Teste.Falha("Não foi possível conectar e entrar em " + sEndereco + "."
                        + "\n\n" + Motivo(objFtp.LastErrorText));
                }

                // A blank folder or "/" skips the folder check, and success then only proves the
                // login.
                if (!string.IsNullOrWhiteSpace(sPasta)
                    && sPasta.Trim() != "/"
                    && !objFtp.ChangeRemoteDir(sPasta.Trim()))
                {
                    return Resultado_Teste.Falha("Entrou em " + sEndereco + ", mas não encontrou a pasta "
                        + "\"" + sPasta.Trim() + "\"."
                        + "\n\n" + Motivo(objFtp.LastErrorText));
                }

                return Resultado_Teste.Sucesso(string.Empty);
            }
            finally
            {
                // Runs on every return path, including after a failed Connect.
                objFtp.Disconnect();
            }
        }

        /// <summary>
        /// The steps run in order: connect, check the host key, authenticate, start the SFTP
        /// subsystem, then open the folder. The fingerprint is checked before the password is sent.
        /// A missing fingerprint only adds a warning that travels into Sucesso; any later failure
        /// replaces it.
        /// </summary>
        private static Resultado_Teste Testar_SFTP(clsBackup_Destino_Parametros objParametros,
            string sSenha, string sPasta)
        {
            string sAviso = string.Empty;
            int iPorta = objParametros.Porta_Efetiva(clsBackup_Destino.eTipo.SFTP);
            string sEndereco = string.Format("{0}:{1}", objParametros.Host.Trim(), iPorta);

            SFtp objSFtp = new SFtp();
            try
            {
                if (!objSFtp.Connect(objParametros.Host.Trim(), iPorta))
                {
                    return Resultado_Teste.Falha("Não foi possível conectar em " + sEndereco + "."
                        + "\n\n" + Motivo(objSFtp.LastErrorText));
                }

                /// Host sem impressao digital configurada passa com aviso.
                string sImpressao = (objSFtp.GetHostKeyFP("SHA256", true, true) ?? string.Empty).Trim();
                // The configured fingerprint is trimmed here, and Mesma_Impressao then strips any
                // key-type or "SHA256:" prefix from both sides before comparing.
                string sEsperada = (objParametros.Impressao_Digital ?? string.Empty).Trim();
                if (sEsperada.Length == 0)
                {
                    sAviso = "Sem impressão digital configurada: a conexão foi aceita sem conferir quem "
                        + "é o servidor. A impressão atual é \"" + sImpressao + "\". Confira com o administrador "
                        + "do servidor e informe-a no host.";
                }
                else if (!Mesma_Impressao(sEsperada, sImpressao))
                {
                    /// Chave diferente da configurada: falha, nao so aviso.
                    return Resultado_Teste.Falha("A chave do servidor não confere com a impressão digital "
                        + "do host (esperada \"" + sEsperada + "\", recebida \"" + sImpressao + "\"). "
                        + "O servidor pode ter sido trocado ou não ser o verdadeiro. Se a troca foi legítima, "
                        + "atualize a impressão no host.");
                }

                if (!objSFtp.AuthenticatePw(objParametros.Usuario, sSenha))
                {
                    return Resultado_Teste.Falha(sEndereco + " recusou o usuário ou a senha."
                        + "\n\n" + Motivo(objSFtp.LastErrorText));
                }

                if (!objSFtp.InitializeSftp())
                {
                    return Resultado_Teste.Falha(sEndereco + " não abriu o SFTP para este usuário."
                        + "\n\n" + Motivo(objSFtp.LastErrorText));
                }

                if (!string.IsNullOrWhiteSpace(sPasta) && sPasta.Trim() != "/")
                {
                    // OpenDir returns a handle, and success is read from LastMethodSuccess. The
                    // handle is closed straight away because the directory is opened only to prove
                    // it exists.
                    string sDir = objSFtp.OpenDir(sPasta.Trim());
                    if (!objSFtp.LastMethodSuccess)
                    {
                        return Resultado_Teste.Falha("Entrou em " + sEndereco + ", mas não encontrou a pasta "
                            + "\"" + sPasta.Trim() + "\"."
                            + "\n\n" + Motivo(objSFtp.LastErrorText));
                    }
                    objSFtp.CloseHandle(sDir);
                }

                return Resultado_Teste.Sucesso(sAviso);
            }
            finally
            {
                objSFtp.Disconnect();
            }
        }

        /// Resume o log da Chilkat: o ConnectFailReason, senao a ultima
        /// resposta 4xx/5xx do servidor, senao as ultimas linhas do log.
        private static string Motivo(string sLog)
        {
            // Carriage returns are removed and lines are trimmed, so Windows and Unix logs split
            // the same way. Blank lines are dropped before any search.
            string[] arInformativas = (sLog ?? string.Empty).Replace("\r", string.Empty).Split('\n')
                .Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();

            /// Valores so numericos sao ignorados.
            string sRazao = arInformativas.Where(l => l.StartsWith("ConnectFailReason:", StringComparison.OrdinalIgnoreCase))
                .Select(l => l.Substring("ConnectFailReason:".Length).Trim())
                .FirstOrDefault(v => v.Length > 0 && !v.All(char.IsDigit));
            // Example: "ConnectFailReason: Connection rejected" gives "rejected" text that
            // Traduzir_Falha_Conexao turns into the refused-connection message.
            if (!string.IsNullOrEmpty(sRazao))
            {
                return "Motivo: " + Traduzir_Falha_Conexao(sRazao);
            }

            // Matches a 4xx or 5xx code followed by a space or hyphen anywhere on the line.
            // LastOrDefault keeps the most recent reply. Example: "< 530 Login incorrect." gives
            // "530 Login incorrect.".
            Regex rxResposta = new Regex(@"\b([45]\d\d)[ -](.+)$");
            string sResposta = arInformativas.Select(l => rxResposta.Match(l))
                .Where(m => m.Success).Select(m => m.Groups[1].Value + " " + m.Groups[2].Value.Trim())
                .LastOrDefault();
            if (!string.IsNullOrEmpty(sResposta))
            {
                return "Resposta do servidor: " + sResposta;
            }

            /// Sem motivo nem resposta do protocolo: mostra as ultimas
            /// linhas informativas do log.
            string[] arFalha = arInformativas.Where(l => !l.StartsWith("--") && !l.EndsWith(":") && l != "Failed.")
                .Reverse().Take(4).Reverse().ToArray();
            // Lines starting with "--", ending with ":" or equal to "Failed." are left out.
            // Reverse, Take(4), Reverse keeps the last four remaining lines in log order, joined
            // with " | ".
            return arFalha.Length == 0
                ? "O servidor não informou o motivo."
                : "Detalhe: " + string.Join(" | ", arFalha);
        }

        /// Traduz o ConnectFailReason da Chilkat para o usuario.
        private static string Traduzir_Falha_Conexao(string sRazao)
        {
            // Lowercasing makes Contains case-insensitive, while the message keeps the original
            // text. Checks run in order and the first match wins. Unmatched reasons are returned
            // unchanged.
            string s = sRazao.ToLower();
            if (s.Contains("rejected") || s.Contains("refused"))
            {
                return "conexão recusada (" + sRazao + "). Nada atende nessa porta ou um firewall "
                    + "bloqueia. Confira o servidor, a porta e o tipo.";
            }
            if (s.Contains("timed out") || s.Contains("timeout"))
            {
                return "sem resposta no tempo limite (" + sRazao + "). Servidor desligado, "
                    + "endereço errado ou firewall descartando a conexão.";
            }
            if (s.Contains("dns"))
            {
                return "endereço do servidor não encontrado (" + sRazao + "). Confira o nome digitado.";
            }
            return sRazao;
        }

        /// Tiram do texto os enderecos do servidor. No IP do PASV, entre
        /// parenteses, a porta fica.
        private static readonly Regex myIPv4 = new Regex(@"(?<![\d.])(?:\d{1,3}\.){3}\d{1,3}(?![\d.])");
        /// <summary>
        /// Keeps the last two numbers of the PASV tuple, which carry the port. Example:
        /// "(1,2,3,4,195,80)" becomes "(&lt;HOST_IP&gt;,195,80)".
        /// </summary>
        private static readonly Regex myIPv4_Pasv = new Regex(@"\(\s*\d{1,3},\d{1,3},\d{1,3},\d{1,3},(\d{1,3},\d{1,3})\s*\)");
        private static readonly Regex myIPv6 = new Regex(@"(?<![\w:])(?:(?:[0-9a-fA-F]{1,4}:){7}[0-9a-fA-F]{1,4}|[0-9a-fA-F:]*::[0-9a-fA-F:.]*)(?![\w:])");
        /// <summary>
        /// Multiline mode with the optional newline removes each matching line completely rather
        /// than leaving a blank line.
        /// </summary>
        private static readonly Regex myLicenca = new Regex(
            @"^[ \t]*UnlockPrefix:.*(\r?\n)?", RegexOptions.Multiline);

        /// <summary>
        /// Null or empty text is returned as is. The host name is replaced literally,
        /// case-insensitively, and only when it is neither an IPv4 literal nor contains a colon;
        /// such literals are left to the address patterns. PASV runs before IPv4 because its
        /// comma-separated tuple is not caught by the dotted pattern. IPv6 runs before IPv4 so that
        /// mapped addresses are replaced as one.
        /// </summary>
        public static string Ocultar_Servidor(string sTexto, string sHost)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return sTexto;
            }

            /// Remove as linhas UnlockPrefix do log da Chilkat.
            string s = myLicenca.Replace(sTexto, string.Empty);

            string sNome = (sHost ?? string.Empty).Trim();
            if (sNome.Length > 0 && !myIPv4.IsMatch(sNome) && !sNome.Contains(":"))
            {
                s = Regex.Replace(s, Regex.Escape(sNome), "<HOST>", RegexOptions.IgnoreCase);
            }
            s = myIPv4_Pasv.Replace(s, "(<HOST_IP>,$1)");
            s = myIPv6.Replace(s, "<HOST_IP>");
            return myIPv4.Replace(s, "<HOST_IP>");
        }

        /// Compara so o valor da impressao: sem prefixo de algoritmo, sem
        /// "SHA256:" e sem "=" no fim.
        private static bool Mesma_Impressao(string sEsperada, string sRecebida)
        {
            string sE = So_Valor(sEsperada);
            string sR = So_Valor(sRecebida);
            /// Vazio nunca confere.
            return sE.Length > 0 && string.Equals(sE, sR, StringComparison.Ordinal);
        }

        /// <summary>
        /// Keeps the text after the last space, drops a leading "SHA256:" in any case, and trims
        /// "=" padding. Example: "ssh-ed25519 SHA256:abc=" gives "abc", which also equals an
        /// unpadded "abc".
        /// </summary>
        private static string So_Valor(string sImpressao)
        {
            string s = sImpressao.Trim();
            int iEspaco = s.LastIndexOf(' ');
            if (iEspaco >= 0)
            {
                s = s.Substring(iEspaco + 1);
            }
            if (s.StartsWith("SHA256:", StringComparison.OrdinalIgnoreCase))
            {
                s = s.Substring("SHA256:".Length);
            }
            return s.TrimEnd('=');
        }

        /// <summary>
        /// Can only be built through Sucesso and Falha, since the setters are private. On success,
        /// Mensagem holds an optional warning and is empty when there is none. On failure, it holds
        /// the reason.
        /// </summary>
        public sealed class Resultado_Teste
        {
            public bool OK { get; private set; }
            public string Mensagem { get; private set; }

            public static Resultado_Teste Sucesso(string sAviso)
            {
                return new Resultado_Teste { OK = true, Mensagem = sAviso ?? string.Empty };
            }

            public static Resultado_Teste Falha(string sMotivo)
            {
                return new Resultado_Teste { OK = false, Mensagem = sMotivo };
            }
        }
    }
}
